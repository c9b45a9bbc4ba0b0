/*
 * Declares the option enums nested in the dialog view model. Their members take implicit values
 * starting at 0 in declaration order, so reordering them changes those values.
 */
namespace JalnoNor.ViewModels
{
    public partial class SolidsFindHolesManagerViewModel : DialogCommandsViewModel2
    {
        public enum OperationType
        {
            HoleOperations,
            Plugs,
        }

        public enum SelectionMethod
        {
            Bodies,
            Faces,
        }

        public enum ColorMethod
        {
            Face,
            Body,
            Custom,
        }
    }
}
