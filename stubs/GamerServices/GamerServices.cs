// Stand-in for XNA's GamerServices, the console's sign-in and marketplace service, which has no
// counterpart on this platform. Only the members the game calls are here: nobody is signed in,
// the guide overlay never shows, the game answers as a trial (unpaid) copy, and the marketplace
// sells nothing. Only the tests, through the internal members, sign a gamer in or change the
// trial answer.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public static class Guide
    {
        public static bool IsTrialMode { get; internal set; } = true;

        public static bool IsVisible { get { return false; } }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Marketplace stand-in shown for player " + player + ": nothing is bought.");
        }
    }

    public class Gamer
    {
        internal static readonly List<SignedInGamer> SignedIn = new List<SignedInGamer>();

        public static IEnumerable<SignedInGamer> SignedInGamers { get { return SignedIn; } }

        public string Gamertag { get; internal set; }
    }

    public class SignedInGamer : Gamer
    {
        public PlayerIndex PlayerIndex { get; internal set; }
    }
}
