/*
 * Declares a delegate type for methods taking one untyped object argument and returning nothing.
 */
namespace TFServiceClient
{
    public delegate void dlg_SingleParamDelegate(object param);
}
