/*
 * Plays Revit's part for the add-in: builds a small model on the stand-in. The start of the add-in
 * is added with the commands.
 */
namespace WireInConduit.Example
{
    internal static class Program
    {
        private static int Main()
        {
            StandInModel.Sample();
            return 0;
        }
    }
}
