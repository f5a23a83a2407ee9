
namespace LightSwitchApplication.UserCode
{
    /// <summary>
    /// The contract of the screen that hosts InventoryUI.
    /// </summary>
    public interface IInventoryManagement
    {
        void GetExistingInventory();
    }
}
