/*
 * A Blazor page where the signed-in user withdraws money to a saved bank account and can view or
 * cancel earlier withdrawal requests. On first render it imports a JavaScript module for opening
 * modals, then loads the account, the bank list and the user's bank accounts. The shared request
 * model rqw is filled by account selection and amount input, then read by Send_RequestWallet. That
 * method checks the amount, the selected account and the balance before calling the API, and
 * reports every outcome in a modal. Cancelling takes two steps: Confirm_Cancel_Request stores the
 * ID, and Cancel_Request sends it.
 */
using GartaFen.Const;
using GartaFen.Const.Enum;
using GartaFen.Data;
using GartaFen.Data.Model.Response;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Microsoft.Maui.Storage;
using System.Globalization;

namespace GartaFen.Pages.Account
{
    [Route("/rut-tien")]
    [Layout(typeof(Shared.LayoutNonHeadNonFooter))]
    public partial class WalletRequest : ComponentBase
    {
        UserModel User = new UserModel();
        private Lazy<IJSObjectReference> tt = new();
        [Inject] private IServices api { get; set; }
        /// <summary>
        /// Each tab switch reloads that tab's data. False loads the request history. True reloads
        /// the bank accounts, which also resets the selection to the first account.
        /// </summary>
        private async void ChangeView(bool view)
        {
            tab_one = view;
            if (!view)
                await Get_Request_Wallet();
            else
                await Get_AccountBank();
            StateHasChanged();
        }
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                var session = await SecureStorage.GetAsync("session");
                // Later modal calls all go through tt.Value, so they rely on this module being
                // loaded on first render.
                IJSObjectReference module = await JS.InvokeAsync<IJSObjectReference>("import", "/dev.js");
                tt = new Lazy<IJSObjectReference>(module);
                UserModel user = await api.Get_Account();
                User = user;
                List<BankModel> bank = await api.Get_BankList();
                banks = bank;
                await Get_AccountBank();
                StateHasChanged();
            }
        }
        bool tab_one = true;
        List<BankModel> banks = new List<BankModel>();
        List<AccountBankModel> lbs = new List<AccountBankModel>();
        /// <summary>
        /// A non-empty result always overwrites the current selection with the first account and
        /// copies its name and number into rqw. An empty or null result leaves rqw unchanged.
        /// </summary>
        private async Task Get_AccountBank()
        {
            lbs = await api.Get_AccountBank();
            if (lbs != null && lbs.Count > 0)
            {
                rqw.BankAccountID = lbs[0].ID;
                AccountBankModel ssd = lbs.Where(n => n.ID == rqw.BankAccountID).FirstOrDefault();
                if (ssd != null)
                {
                    rqw.FullName = ssd.FullName;
                    rqw.NumberBank = ssd.NumberBank;
                }
            }
        }
        /// <summary>
        /// An ID that matches no loaded account, such as 0, clears the name, number and note. The
        /// ID is still stored.
        /// </summary>
        private void Choise_BankAccount(int BankAccountID)
        {
            this.rqw.BankAccountID = BankAccountID;
            AccountBankModel ssd = lbs.Where(n => n.ID == rqw.BankAccountID).FirstOrDefault();
            if (ssd != null)
            {
                this.rqw.FullName = ssd.FullName;
                this.rqw.NumberBank = ssd.NumberBank;
            }
            else
            {
                this.rqw.FullName = this.rqw.NumberBank = this.rqw.Note = "";
            }
        }

        RequestWalletModel rqw = new RequestWalletModel();
        private void Input(ChangeEventArgs value)
        {
            // Dots are stripped as vi-VN thousands separators before parsing. For example,
            // "1.500.000" becomes 1500000 in Amount and is shown again as "1.500.000".
            int result = value.Value.ToString().Replace(".", "").ToInt();
            Amount = result;
            rqw.Amount = string.Format(new System.Globalization.CultureInfo("vi-VN"), "{0:#,##0}", result);
            StateHasChanged();
        }
        string Content = "";
        decimal Amount = 0;
        private async Task Send_RequestWallet()
        {
            // The account is fetched again first, so the balance check uses the current
            // AmountLeftWallet.
            User = await api.Get_Account();
            btn_Loading = true;
            // A non-positive amount is rejected before the account check. A BankAccountID of 0
            // means no account is selected and falls to the last branch.
            if (Amount <= 0)
            {
                rqw.Amount = "";
                Content = "Số tiền không đúng";
                await tt.Value.InvokeVoidAsync("openModal", new object[] { "modal-fail" });
                StateHasChanged();
            }
            else if (rqw.BankAccountID != 0 && Amount > 0)
            {
                rqw.Type = WalletRequestEnum.RutTien;
                if (Amount <= User.AmountLeftWallet)
                {
                    // The formatted display text is replaced by plain digits before sending. For
                    // example, 1500000 is sent rather than "1.500.000".
                    rqw.Amount = Amount.ToString();
                    if (await api.Add_Request_Wallet(rqw))
                    {
                        Content = "Thành công";
                        await tt.Value.InvokeVoidAsync("openModal", new object[] { "modal-success" });
                        StateHasChanged();
                        User = await api.Get_Account();
                    }
                    else
                    {
                        Content = "Không thành công, vui lòng thử lại";
                        await tt.Value.InvokeVoidAsync("openModal", new object[] { "modal-fail" });
                        StateHasChanged();
                    }
                    // The form is cleared after every submission attempt, whether or not it
                    // succeeded. An insufficient balance keeps the inputs so the user can edit
                    // them.
                    this.rqw.BankAccountID = 0;
                    this.rqw.FullName = this.rqw.NumberBank = this.rqw.Amount = this.rqw.Note = "";
                    Amount = 0;
                }
                else
                {
                    Content = "Số dư của bạn không đủ";
                    await tt.Value.InvokeVoidAsync("openModal", new object[] { "modal-fail" });
                    StateHasChanged();
                }
            }
            else
            {
                Content = "Vui lòng chọn ngân hàng và nhập số tiền";
                await tt.Value.InvokeVoidAsync("openModal", new object[] { "modal-fail" });
                StateHasChanged();
            }
            // The loading flag is cleared on every branch once the matching modal has been opened.
            btn_Loading = false;
            StateHasChanged();
        }

        [Inject] IJSRuntime JsRuntime { get; set; }
        [Inject] IJSRuntime JSRuntime { get; set; }
        [Inject] IJSRuntime JS { get; set; }
        public WalletHistoryEnum tab_active;
        bool btn_Loading = false;
        List<RequestWalletModel> rql = new List<RequestWalletModel>();
        private async Task Get_Request_Wallet()
        {
            rql = await api.Get_Request_Wallet();
        }
        int DeleteID = 0;
        /// <summary>
        /// The ID is kept in DeleteID until the user confirms in the modal, which then triggers
        /// Cancel_Request.
        /// </summary>
        private async Task Confirm_Cancel_Request(int ID)
        {
            DeleteID = ID;
            StateHasChanged();
            await tt.Value.InvokeVoidAsync("openModal", new object[] { "modal-confirm" });
        }
        private async Task Cancel_Request()
        {
            // Only the ID is set on the model. On success the request list is reloaded; on failure
            // the error modal opens.
            RequestWalletModel rw = new RequestWalletModel();
            rw.ID = DeleteID;
            if (await api.Cancel_Request(rw))
            {
                await Get_Request_Wallet();
            }
            else
            {
                Content = "Không thành công, vui lòng thử lại";
                await tt.Value.InvokeVoidAsync("openModal", new object[] { "modal-fail" });
                StateHasChanged();
            }
        }
    }
}
