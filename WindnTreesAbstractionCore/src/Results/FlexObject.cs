/*
 * Turns records into flat object arrays driven by a comma-separated descriptor that each record
 * returns from a GetFlex method. constructFlexObject splits that descriptor and resolves member
 * names on the record by reflection through fieldEvaluator. It then produces either one rendered
 * display string or one item per descriptor part; constructFlexList puts ten header slots in front
 * of the results for a whole set of records. Items go into a fixed-size array through NewItem,
 * which advances a private cursor, so the array size bounds how many items fit.
 */
using System;
using System.Reflection;

namespace WindnTrees.Abstraction.Core.Results
{
    public class FlexObject
    {
        public object[] items;

        /// <summary>
        /// Next free slot; only the sized constructor and both Clear overloads reset it, while
        /// SetItems and the array constructor leave it alone.
        /// </summary>
        int index;
        public FlexObject()
        {
        }
        public FlexObject(int size)
        {
            items = new object[size];
            index = 0;
        }

        public FlexObject(Object[] items)
        {
            this.items = items;
        }

        public Object[] GetItems()
        {
            return this.items;
        }

        public void SetItems(Object[] items)
        {
            this.items = items;
        }

        /// <summary>
        /// Has no bounds check: adding past the array length throws IndexOutOfRangeException, and
        /// after the parameterless constructor items is still null.
        /// </summary>
        public void NewItem(Object value)
        {
            this.items[this.index] = value;
            this.index++;
        }

        public void Clear()
        {
            this.items = new object[this.items.Length];
            this.index = 0;
        }

        public void Clear(int size)
        {
            this.items = new object[size];
            this.index = 0;
        }


        /// <summary>
        /// Tries a public field, then a property, then a method named Get plus the name, returning
        /// the first found; for "Title" it reads field Title, else property Title, else calls
        /// GetTitle(). A name matching none, or a member holding null, gives null.
        /// </summary>
        public static object fieldEvaluator(object obj, string field)
        {

            FieldInfo fi = obj.GetType().GetField(field);
            if (fi != null)
            {
                return fi.GetValue(obj);
            }

            PropertyInfo pi = obj.GetType().GetProperty(field);
            if (pi != null)
            {
                return pi.GetValue(obj);
            }
            if (obj.GetType().GetMethod("Get" + field) != null)
            {
                return obj.GetType().InvokeMember("Get" + field, BindingFlags.InvokeMethod, null, obj, null);
            }
            return null;

        }

        public static FlexObject constructFlexObject(object obj, string contextPath)
        {


            FlexObject flexObject = null;
            contextPath = (contextPath == null) ? "" : contextPath;
            // A record without GetFlex, with a null descriptor, or with fewer than eleven
            // comma-separated parts yields null, which the list builders skip.
            if (obj.GetType().GetMethod("GetFlex") != null)
            {
                string flex = (string)obj.GetType().InvokeMember("GetFlex", BindingFlags.InvokeMethod, null, obj, null);
                if (flex != null)
                {
                    string[] flexParams = flex.Split(',');
                    if (flexParams != null && flexParams.Length > 10)
                    {
                        string type = flexParams[0];
                        string display = flexParams[1];
                        string evalType = flexParams[2];
                        string action = flexParams[3];
                        // Descriptors of kind object-output or function-output also yield null.
                        if (!evalType.Equals("object-output") && !evalType.Equals("function-output"))
                        {
                            if (evalType.Equals("html-output") || evalType.Equals("string-output") || evalType.Equals("text-output"))
                            {
                                flexObject = new FlexObject(1);
                                if (display.StartsWith("field"))
                                {
                                    // A display such as "fieldTitle" becomes the value of member
                                    // Title; if that value is null, the literal "fieldTitle"
                                    // stays.
                                    string fieldName = display.Substring(5, display.Length - 5);
                                    object fieldVal = FlexObject.fieldEvaluator(obj, fieldName);
                                    if (fieldVal != null)
                                    {
                                        display = fieldVal.ToString();
                                    }
                                }
                                // Placeholders are replaced in order: cp_ with the context path
                                // (empty when null), then a10_, a11_ and so on with the values of
                                // the members named at those descriptor positions; a placeholder
                                // whose member is null stays in the text.
                                display = display.Replace("cp_", contextPath);
                                for (int i = 10; i < flexParams.Length; i++)
                                {
                                    object fieldVal = FlexObject.fieldEvaluator(obj, flexParams[i]);
                                    if (fieldVal != null)
                                    {
                                        display = display.Replace("a" + i + "_", fieldVal.ToString());
                                    }
                                }
                                flexObject.NewItem(display);
                            }
                            else
                            {
                                // Any other kind yields one item per part: the first ten as
                                // literal text unless prefixed by "field", the rest as member
                                // values. Null values are skipped, so later items shift forward
                                // and the array can end with empty slots.
                                flexObject = new FlexObject(flexParams.Length);
                                for (int i = 0; i < flexParams.Length; i++)
                                {
                                    if (i < 10)
                                    {
                                        if (flexParams[i].StartsWith("field"))
                                        {
                                            object fieldVal = FlexObject.fieldEvaluator(obj, flexParams[i].Substring(5, flexParams[i].Length - 5));
                                            if (fieldVal != null)
                                            {
                                                flexObject.NewItem(fieldVal);
                                            }
                                        }
                                        else
                                        {
                                            flexObject.NewItem(flexParams[i]);
                                        }
                                    }
                                    else
                                    {
                                        object fieldVal = FlexObject.fieldEvaluator(obj, flexParams[i]);
                                        if (fieldVal != null)
                                        {
                                            flexObject.NewItem(fieldVal);
                                        }
                                    }
                                }
                            }
                        }



                    }
                }
            }
            return flexObject;
        }

        public static FlexObject constructFlexList(object[] objectsList, string contextPath, object key, string evaluator, string result)
        {
            // Slots 0 to 9 hold key, evaluator, result, the marker "object" and six empty strings;
            // each record then takes one slot, and records yielding null are skipped, leaving
            // trailing nulls.
            FlexObject flexObject = new FlexObject(objectsList.Length + 10);
            flexObject.NewItem(key);
            flexObject.NewItem(evaluator);
            flexObject.NewItem(result);
            flexObject.NewItem("object");
            flexObject.NewItem("");
            flexObject.NewItem("");
            flexObject.NewItem("");
            flexObject.NewItem("");
            flexObject.NewItem("");
            flexObject.NewItem("");

            foreach (object o in objectsList)
            {
                FlexObject item = FlexObject.constructFlexObject(o, contextPath);
                if (item != null)
                {
                    flexObject.NewItem(item);
                }
            }

            return flexObject;
        }


        public static FlexObject constructFlexList(object[] objectsList, string contextPath, object key, string evaluator, string result, long totalRecords)
        {


            FlexObject flexObject = new FlexObject(objectsList.Length+10);
            flexObject.NewItem(key);
            flexObject.NewItem(evaluator);
            flexObject.NewItem(result);
            flexObject.NewItem("object");
            // This overload puts the total record count, as text, in slot 4.
            flexObject.NewItem(totalRecords.ToString());
            flexObject.NewItem("");
            flexObject.NewItem("");
            flexObject.NewItem("");
            flexObject.NewItem("");
            flexObject.NewItem("");

            foreach (object o in objectsList)
            {
                FlexObject item = FlexObject.constructFlexObject(o, contextPath);
                if (item != null)
                {
                    flexObject.NewItem(item);
                }
            }

            return flexObject;
        }
    }


}
