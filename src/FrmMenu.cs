using Sunny.UI;
using System;

namespace Obsalin
{
    /// <summary>The first window: opens the tool window for the account and shows the account's lead total.</summary>
    public class FrmMenu : UIForm
    {
        private static FrmMenu Current;
        private readonly string Account = Environment.UserName;
        private UISymbolButton BtnImovinaNet;
        private UILabel LblLeadTotal;

        public FrmMenu()
        {
            BtnImovinaNet = new UISymbolButton { Name = nameof(BtnImovinaNet), Text = "ImovinaNet", Location = new System.Drawing.Point(20, 20), Width = 120 };
            LblLeadTotal = new UILabel { Name = nameof(LblLeadTotal), Text = Account, Location = new System.Drawing.Point(20, 60), Width = 240 };
            BtnImovinaNet.Click += (s, e) => new FrmImovinaNet { Account = Account }.Show();
            Controls.Add(BtnImovinaNet);
            Controls.Add(LblLeadTotal);
            ClientSize = new System.Drawing.Size(280, 100);
            Text = "Menu";
            Current = this;
        }

        /// <summary>Puts the account's lead total on the open menu, from whatever thread calls it.</summary>
        public static void ShowLeadTotal(string account, string total)
        {
            FrmMenu menu = Current;
            if (menu == null || menu.IsDisposed)
                return;
            Action show = () => menu.LblLeadTotal.Text = account + ": " + total;
            if (menu.InvokeRequired)
                menu.Invoke(show);
            else
                show();
        }
    }
}
