// Stand-in for SerializableAppearanceObject of the DevExpress WinForms controls: the appearance of
// an editor button.
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
