namespace Identity.Product.UI.Interfaces
{
    /// <summary>
    /// One object that unlocks the product, runs the user's actions and manages the trial.
    /// </summary>
    public interface IProductAction : IUnlocker, IUserAction, ITrialManager
    {
    }
}
