/*
 * Checks the update query and the stored-Pokémon web services against the local test server, whose
 * sample store can be altered before it starts.
 */
using System.Linq;
using System.Web.Services.Protocols;
using PokéLAB.Descargas;
using PokéLAB.Online;
using Xunit;

namespace PokéLAB.Tests
{
	public class Online
	{
		[Theory]
		[InlineData(3, true)]
		[InlineData(2, false)]
		public void ConsultaDeActualizaciones(int última, bool hay)
		{
			// Rewrites the store's last version before startup. Version 3 counts as an update and
			// version 2 does not.
			using (new ServidorPruebas(a => a.Element("ÚltimaVersión").Value = última.ToString()))
			{
				Assert.Equal(hay, Actualizador.HayActualizaciónDisponible(true));
				Assert.Equal(última, Actualizador.ÚltimaVersión.ID);
			}
		}

		[Fact]
		public void ConsultaSinRespuestaConservaLaVersión()
		{
			using (ServidorPruebas s = new ServidorPruebas())
			{
				// The first query succeeds and keeps version 3. After the server stops, a forced
				// query throws but leaves that version in place.
				Actualizador.ConsultarÚltimaVersiónDisponible();
				s.Detener();
				Assert.Throws<ActualizadorException>(() => Actualizador.HayActualizaciónDisponible(true));
				Assert.Equal(3, Actualizador.ÚltimaVersión.ID);
			}
		}

		[Fact]
		public void PokémonsGuardados()
		{
			using (new ServidorPruebas())
			{
				string u = ServiciosPokéLAB.Sesión.Usuario;
				int sesión = ServiciosPokéLAB.Sesión.ID;
				Assert.Equal(new[] { "Equipo", "Crianza" }, ServiciosPokéLAB.Servicios.CategoríasPokémon.ObtenerCategorías(u).Select(c => c.Nombre));
				ServiciosPokéLAB.Servicios.Pokémons.CambiarDeCategoría(u, sesión, 1, "Crianza");
				ServiciosPokéLAB.Servicios.Pokémons.EliminarPokémon(u, sesión, 1);
				// After the deletion, a second deletion of ID 1 reports that the Pokémon does not
				// exist.
				Assert.Contains("pokémon 1 no existe", Assert.Throws<SoapException>(() => ServiciosPokéLAB.Servicios.Pokémons.EliminarPokémon(u, sesión, 1)).Message);
			}
		}
	}
}
