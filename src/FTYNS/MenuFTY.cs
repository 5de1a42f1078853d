using System;
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.LNS;
using GameEngine.MsgNS;
using GameEngine.ScreenNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace GameEngine.FTYNS
{
    /// <summary>
    /// Singleton factory of the title menu, whose entries start the jobs of the main menu.
    /// </summary>
    internal sealed class MenuFTY
    {
        public static readonly MenuFTY Instance = new MenuFTY();

        /// <summary>
        /// The player the marketplace is opened for by BuyEvent.
        /// </summary>
        public PlayerIndex buyingPlayer;

        private MenuFTY()
        {
            buyingPlayer = PlayerIndex.One;
        }

        /// <summary>
        /// The title menu of the current mode: with the buy entry in trial mode.
        /// </summary>
        public MenuInteractiveText TitleMenu()
        {
            return TitleMenu(Setting.Instance.IsTrialMode);
        }

        /// <summary>
        /// The title menu without the buy option.
        /// </summary>
        public MenuInteractiveText TitleMenuNormal()
        {
            return TitleMenu(false);
        }

        public void BuyEvent(object sender, EventArgs e)
        {
            Guide.ShowMarketplace(buyingPlayer);
        }

        private MenuInteractiveText TitleMenu(bool withBuyEntry)
        {
            MenuInteractiveText menu = new MenuInteractiveText();
            menu.Font = FontL.Instance.Arial30;
            menu.Position = new Point(ScreenM.LowResolutionScreenBounds.Center.X - 100, ScreenM.LowResolutionScreenBounds.Center.Y + 40);
            menu.EntryOffset = new Vector2(0, 25);
            AddEntry(menu, "New Game", NewGameEvent);
            AddEntry(menu, "Credits", CreditEvent);
            if (withBuyEntry)
            {
                AddEntry(menu, "Buy Full Game", BuyEntryEvent);
            }
            AddEntry(menu, "Exit", ExitEvent);
            return menu;
        }

        private void AddEntry(MenuInteractiveText menu, string name, EventHandler<EventArgs> selected)
        {
            InteractiveText entry = new InteractiveText();
            entry.Font = menu.Font;
            entry.String = name;
            entry.Position = new Vector2(menu.NextEntryPosition.X, menu.NextEntryPosition.Y);
            entry.Color = menu.UnselectedColor;
            entry.Selected += selected;
            menu.Add(entry);
        }

        private void NewGameEvent(object sender, EventArgs e)
        {
            LeaveMainMenu(CoreFTY.Instance.NewGameSettingCore(), ScreenFTY.Instance.NewGameSettingScreen(), "NewGameSettingScreen");
        }

        private void CreditEvent(object sender, EventArgs e)
        {
            LeaveMainMenu(CoreFTY.Instance.CreditCore(), ScreenFTY.Instance.CreditScreen(), "CreditScreen");
        }

        private void ExitEvent(object sender, EventArgs e)
        {
            Game.Instance.Exit();
        }

        /// <summary>
        /// The buy entry opens the marketplace for the player who chose it (1 to 4).
        /// </summary>
        private void BuyEntryEvent(object sender, EventArgs e)
        {
            buyingPlayer = (PlayerIndex)(Setting.Instance.playerSelectEntry - 1);
            BuyEvent(sender, e);
        }

        /// <summary>
        /// Loads the next core and screen, names the screen the loading screen goes on to, and
        /// takes the main menu out.
        /// </summary>
        private void LeaveMainMenu(Core core, Screen screen, string screenKey)
        {
            LoadingCore.Instance.Load(core);
            LoadingCore.Instance.Load(screen);

            ScreenM.Instance.NextScreenToShow = screenKey;
            ScreenM.Instance.NextScreenToShowState = ScreenTransitionInS.Instance;

            TriggerM.Instance.AddMsg(new MsgChangeCoreS("MainMenuCore", CoreInactiveS.Instance, 0));
            TriggerM.Instance.AddMsg(new MsgChangeScreenS("MainMenuScreen", ScreenTransitionOutS.Instance, 0));
        }
    }
}
