namespace ValteTra.Forms.ParentForms
{
    /// <summary>
    /// One page of a paged list, as listed by a binding navigator; Page counts from 1.
    /// </summary>
    public class NavItem
    {
        public NavItem(int page)
        {
            Page = page;
        }

        public int Page { get; }

        public override string ToString()
        {
            return Page.ToString();
        }
    }
}
