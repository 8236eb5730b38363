/*
 * Names two external applications; the members take the default values 0 and 1.
 */
namespace IxmeTia
{
    public enum ExtApp
    {
        MensaWeb,
        Workflow
    }
}
