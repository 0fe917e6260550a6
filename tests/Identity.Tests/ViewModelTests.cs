/*
 * Tests the identity view models against Moq mocks of the account controller and the product
 * action. Each test builds a fresh view model whose CloseRequested handler records the outcome, so
 * a test can check both that the window asked to close and how. xUnit creates a new class instance
 * for each test, so the mocks and the recorded outcome start clean every time.
 */
using Identity.Product.Services.Interfaces;
using Identity.Product.UI;
using Identity.Product.UI.Interfaces;
using Identity.Product.UI.ViewModel;
using Moq;
using Xunit;
using static UI.ViewModel.LicensingUIViewStates;

namespace Identity.Tests
{
    public class ViewModelTests
    {
        private readonly Mock<IAccountControllerImpl> _controller = new Mock<IAccountControllerImpl>();
        private readonly Mock<IProductAction> _action = new Mock<IProductAction>();
        /// <summary>
        /// Stays null until a CloseRequested event fires, so an asserted value also proves that a
        /// close was requested.
        /// </summary>
        private Outcome? _closedWith;

        private IdentityViewModel NewIdentityViewModel()
        {
            var vm = new IdentityViewModel(_controller.Object, null, _action.Object);
            vm.CloseRequested += (_, outcome) => _closedWith = outcome;
            return vm;
        }

        [Fact]
        public void Purchase_command_runs_the_purchase_action()
        {
            NewIdentityViewModel().PurchaseCommand.Execute(null);

            _action.Verify(a => a.Purchase(), Times.Once);
        }

        [Fact]
        public void Start_trial_command_starts_the_trial_and_closes_the_window()
        {
            NewIdentityViewModel().StartTrialCommand.Execute(null);

            _controller.Verify(c => c.StartTrial(), Times.Once);
            Assert.Equal(Outcome.Ok, _closedWith);
        }

        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void Key_entry_shows_a_refusal_when_the_key_is_not_accepted(bool accepted, bool refused)
        {
            // The mock answers only for the unpadded key. With accepted=true, the refusal stays
            // off only if the view model trims the spaces around the entered text.
            _controller.Setup(c => c.UnlockProductFromKeyAsync("KEY-1234")).ReturnsAsync(accepted);
            var vm = NewIdentityViewModel();
            vm.Key = " KEY-1234 ";

            // KeyRefused is read right after Execute, which relies on the ReturnsAsync task having
            // already completed.
            vm.EnterKeyCommand.Execute(null);

            Assert.Equal(refused, vm.KeyRefused);
        }

        /// <summary>
        /// Only an expired trial that is still locked closes with Refused. An unlocked product, or
        /// a trial that has not expired, closes with Cancel.
        /// </summary>
        [Theory]
        [InlineData(true, false, Outcome.Refused)]
        [InlineData(true, true, Outcome.Cancel)]
        [InlineData(false, false, Outcome.Cancel)]
        public void Closing_an_expired_trial_without_unlocking_refuses(bool trialExpired, bool unlocked, Outcome expected)
        {
            var vm = NewIdentityViewModel();
            vm.PurchaseVm.TrialExpired = trialExpired;
            vm.IsUnlocked = unlocked;

            vm.CloseCommand.Execute(null);

            Assert.Equal(expected, _closedWith);
        }

        /// <summary>
        /// Each row gives the three sections in the order welcome, key entry, trial over. For
        /// example, TrialExpiredMinimalKeyEntry shows key entry and trial over but not the welcome.
        /// </summary>
        [Theory]
        [InlineData(ViewState.TrialWelcome, true, false, false)]
        [InlineData(ViewState.TrialExpiredMinimalKeyEntry, false, true, true)]
        [InlineData(ViewState.SignInAndMinimalKeyEntry, false, true, false)]
        public void View_state_picks_the_sections_shown(ViewState state, bool trialWelcome, bool keyEntry, bool trialOver)
        {
            var vm = NewIdentityViewModel();
            vm.CurrentViewState = state;

            Assert.Equal(new[] { trialWelcome, keyEntry, trialOver }, new[] { vm.ShowsTrialWelcome, vm.ShowsKeyEntry, vm.ShowsTrialOver });
        }

        [Fact]
        public void Selection_closes_with_ok_only_once_an_item_is_chosen()
        {
            var vm = new ItemSelectionViewModel(null);
            vm.CloseRequested += (_, outcome) => _closedWith = outcome;
            vm.Items.Add(new Item { Name = "KEY-1" });
            // Select stays disabled while nothing is selected, even though the list holds an item.
            Assert.False(vm.SelectCommand.CanExecute(null));

            vm.SelectedItem = vm.Items[0];
            vm.SelectCommand.Execute(null);

            Assert.Equal(Outcome.Ok, _closedWith);
        }
    }
}
