using Fensanix.Sbo.Logex.TORTATIA.BusinessObjects;

namespace WorkflowScripts
{
    /// <summary>
    /// Run when a picking quantity is entered: a variable weight item needs the line's total weight.
    /// </summary>
    public class EnterPickingQuantityHookFlow
    {
        public string Execute(TordeniaItemTORTATIA item, TordeniaSalesDeliveryNoteLineTORTATIA line)
        {
            return item.IsVariableWeight && line.WeightTORTATIA == 0 ? "Enter the total weight of the line" : null;
        }
    }
}
