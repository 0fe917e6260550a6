/*
 * Actions a user can trigger from the licensing windows: purchase, account, subscription, contact,
 * feedback, key help and tutorial.
 */
namespace Identity.Product.UI.Interfaces
{
    public interface IUserAction
    {
        void Purchase();
        void ShowMyAccount();
        void Subscribe();
        void ContactUs();
        void GiveFeedback();
        void LearnWhereToFindYourSoftwareKey();
        void Tutorial();
    }
}
