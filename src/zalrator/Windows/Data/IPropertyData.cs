/*
 * A named value shown as one row of a property list, such as the grid of PropertyInfoView.
 */
namespace zalrator.Windows.Data
{
    public interface IPropertyData
    {
        string Name { get; }
        object Value { get; }
    }
}
