/*
 * Converts a PIT lineup to its saved form and back, then checks that the skater order, both
 * goalies and hand-picked slots survive. The restore is given the same loaded roster lists, so
 * Assert.Same can check that it returns the very same objects rather than equal copies.
 */
using System.Collections;
using Xunit;
using Yleisfunktiot;

namespace Peli.Tests
{
	public class TiedostofunktiotTests
	{
		[Fact]
		public void ShippedRosterLineupSurvivesTheSavedForm()
		{
			ArrayList pelaajat = Tiedostofunktiot.Pelaajat();
			ArrayList maalivahdit = Tiedostofunktiot.Maalivahdit();
			Kokoonpanot koksu = new Kokoonpanot();
			foreach (Player p in pelaajat)
			{
				if (p.NykyinenJoukkue.Lyhytnimi == "PIT") koksu.Pelaajat.Add(p);
			}
			ArrayList mokit = new ArrayList();
			foreach (Goalie g in maalivahdit)
			{
				if (g.NykyinenJoukkue.Lyhytnimi == "PIT") mokit.Add(g);
			}
			Assert.Equal(19, koksu.Pelaajat.Count);
			Assert.Equal(3, mokit.Count);
			// The goalies are set out of file order, so a restore that simply took them in order
			// would fail.
			koksu.AloittavaMaalivahti = (Goalie)mokit[1];
			koksu.VaraMaalivahti = (Goalie)mokit[0];
			koksu.KuudesPelaaja1 = (Player)koksu.Pelaajat[4];
			koksu.Tasa5.Kentta2.LW = (Player)koksu.Pelaajat[7];

			Tallennuskokoonpanot tallennus = Tiedostofunktiot.KokoonpanotToTallennuskokoonpanot(koksu);
			// Passing the loaded lists lets the restore resolve saved entries back to these
			// objects, which the later Assert.Same checks require.
			Kokoonpanot takaisin = Tiedostofunktiot.TallennuskokoonpanotToKokoonpanot(tallennus, pelaajat, maalivahdit);

			Assert.Equal(19, takaisin.Pelaajat.Count);
			for (int i = 0; i < 19; i++)
			{
				Assert.Equal(((Player)koksu.Pelaajat[i]).Name(), ((Player)takaisin.Pelaajat[i]).Name());
			}
			Assert.Same(mokit[1], takaisin.AloittavaMaalivahti);
			Assert.Same(mokit[0], takaisin.VaraMaalivahti);
			Assert.Null(takaisin.KolmasMaalivahti);
			Assert.Same(koksu.Pelaajat[4], takaisin.KuudesPelaaja1);
			Assert.Same(koksu.Pelaajat[7], takaisin.Tasa5.Kentta2.LW);
		}
	}
}
