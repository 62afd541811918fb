// Stand-in for DefaultBoolean of the DevExpress WinForms controls: a yes/no option.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False
    }
}
