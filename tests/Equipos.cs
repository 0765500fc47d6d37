/*
 * Checks that a team of six members survives a save and load through a file, that one member
 * survives an export to the binary record and an import back, and that the example program prints
 * a loaded team. Every test relies on the static Pokédex, which is loaded once and shared between
 * test instances. Miembro builds members whose fields all differ, and Campos flattens those fields
 * into one string, so members compare by value. EnAnfitriónNuevo runs a test in a fresh AppDomain
 * that loads configuration and Pokédex itself and passes any failure back as a message.
 */
using System;
using System.IO;
using System.Linq;
using PokéLAB.Generación_5;
using PokéLAB.Generación_5.Laboratorio;
using Xunit;

namespace PokéLAB.Tests
{
	public class Equipos
	{
		public Equipos()
		{
			if (!Pokédex.Cargado) Pokédex.Cargar();
		}

		static POPokémon Miembro(uint número, byte forma, uint objeto, byte nivel, bool brillante)
		{
			POPokémon p = new POPokémon
			{
				Número = número, Forma = forma, Objeto = objeto, Nivel = nivel, Brillante = brillante, Habilidad = 30,
				Felicidad = 200, Naturaleza = EnumNaturalezas.MODESTA, Mote = "Mote" + número, SexoMacho = false
			};
			// IVs 1 to 6 and EVs 10 to 60 are all different, so any reordering of stats during
			// export shows up as a wrong value.
			for (int i = 0; i < 6; i++) { p.IVs[i] = (byte)(i + 1); p.EVs[i] = (byte)(10 * i + 10); }
			for (int i = 0; i < 4; i++) p.Movimientos[i] = (uint)(100 + i);
			return p;
		}

		static string Campos(POPokémon p)
		{
			// A single string gives a readable difference when a field fails to round-trip.
			return string.Join(" ", p.Número, p.Forma, p.Objeto, p.Nivel, p.Brillante, p.Habilidad, p.Felicidad, p.Naturaleza, p.Mote, p.SexoMacho,
				string.Join(",", p.Movimientos), string.Join(",", p.IVs), string.Join(",", p.EVs));
		}

		[Fact]
		public void FicheroDeEquipo()
		{
			// Los textos con caracteres especiales de XML se escriben escapados y se leen sin cambios
			PO equipo = new PO { NombreEntrenador = "Rojo & Azul", Categoría = "OU", Avatar = 7, Versión = 2, MensajeInformaciónEntrenador = "Hola", MensajeVictoria = "¡\"Bien\"!", MensajeDerrota = "Mal" };
			uint[] números = { 113, 487, 440, 242, 223, 226 };
			for (int i = 0; i < 6; i++)
			{
				// Member 0 carries item 256 and member 2 item 110, member 1 uses form 1, member 3
				// is shiny, and levels run from 10 to 15.
				equipo.Pokémons[i] = Miembro(números[i], (byte)(i == 1 ? 1 : 0), (uint)(i == 0 ? 256 : i == 2 ? 110 : 0), (byte)(10 + i), i == 3);
				equipo.Pokémons[i].SexoMacho = i % 2 == 0;
			}
			// Angle brackets in the nickname exercise XML escaping, just as the ampersand and
			// quotes in the trainer texts do.
			equipo.Pokémons[0].Mote = "<Chan>";
			string fichero = Path.GetTempFileName();
			try
			{
				equipo.Guardar(fichero);
				PO leído = new PO();
				leído.Cargar(fichero);
				// Avatar is expected as 7u because object arrays compare boxed values by type, and
				// a boxed int 7 would not equal a uint.
				Assert.Equal(new object[] { "Rojo & Azul", "OU", 7u, 2, "Hola", "¡\"Bien\"!", "Mal" }, new object[] { leído.NombreEntrenador, leído.Categoría, leído.Avatar, leído.Versión, leído.MensajeInformaciónEntrenador, leído.MensajeVictoria, leído.MensajeDerrota });
				Assert.Equal(equipo.Pokémons.Select(Campos), leído.Pokémons.Select(Campos));

				string detalle = leído.ToStringDetalle();
				Assert.StartsWith("Rojo & Azul\r\nInformación:Hola\r\nVictoria: ¡\"Bien\"!\r\nDerrota: Mal\r\n#113 <Chan>(Chansey)\r\nObjeto: Puño Suerte\r\nNaturaleza: modesta\r\n#487 Mote487(Giratina Origen)", detalle);
				Assert.Contains("#440 Mote440(Happiny)\r\nObjeto: Piedra Oval", detalle);

				// A root element with no content must make Cargar throw rather than yield an empty
				// team.
				File.WriteAllText(fichero, "<Equipo />");
				Assert.ThrowsAny<Exception>(() => new PO().Cargar(fichero));
			}
			finally { File.Delete(fichero); }
		}

		/// <summary>
		/// Hace la prueba en un dominio nuevo, como un programa anfitrión que acaba de empezar y solo carga la configuración y la Pokédex
		/// </summary>
		static void EnAnfitriónNuevo(CrossAppDomainDelegate prueba)
		{
			// Reusing the current setup information lets the new domain resolve the same
			// assemblies and configuration file.
			AppDomain anfitrión = AppDomain.CreateDomain("Anfitrión", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				// The lambda below captures nothing, so it can cross into the domain, and the test
				// itself travels through domain data.
				anfitrión.SetData("prueba", prueba);
				anfitrión.DoCallBack(() =>
				{
					try
					{
						PropiedadesAplicación.CargarConfiguración();
						Pokédex.Cargar();
						((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("prueba"))();
					}
					catch (Exception e) { AppDomain.CurrentDomain.SetData("fallo", e.Message); }
				});
				// Only the exception message crosses back, as a string. A null value means the
				// test ran without throwing.
				Assert.Null(anfitrión.GetData("fallo"));
			}
			finally { AppDomain.Unload(anfitrión); }
		}

		[Fact]
		public void MiembroYRegistro()
		{
			EnAnfitriónNuevo(MiembroYRegistroEnElAnfitrión);
		}

		static void MiembroYRegistroEnElAnfitrión()
		{
			POPokémon p = Miembro(113, 0, 256, 50, false);
			Pkm pkm = p.ExportarAPkm();
			// El registro guarda los stats en el orden PS, ataque, defensa, velocidad, ataque especial, defensa especial
			Assert.Equal(new byte[] { 1, 2, 3, 6, 4, 5 }, pkm.IVs);
			// Each IV takes five bits from offset 0x38, with speed (6) moved to the fourth slot.
			// The packed value is 1 + 64 + 3072 + 196608 + 4194304 + 167772160 = 172166209.
			Assert.Equal(1u | 2u << 5 | 3u << 10 | 6u << 15 | 4u << 20 | 5u << 25, BitConverter.ToUInt32(pkm.Datos, 0x38));
			Assert.Equal(new byte[] { 10, 20, 30, 60, 40, 50 }, pkm.Datos.Skip(0x18).Take(6));
			Assert.Equal(100000u, pkm.Experiencia);
			// Species 113 is 0x0071 and item 256 is 0x0100, stored as two little-endian ushorts:
			// 71 00 00 01.
			Assert.Equal(new byte[] { 0x71, 0, 0, 1 }, pkm.Datos.Skip(0x08).Take(4));
			// A nickname of seven UTF-16 characters takes 14 bytes, and the FF FF terminator
			// follows it.
			Assert.Equal("Mote113", System.Text.Encoding.Unicode.GetString(pkm.Datos, 0x48, 14));
			Assert.Equal(new byte[] { 0xFF, 0xFF }, pkm.Datos.Skip(0x48 + 14).Take(2));
			Assert.False(pkm.EsBrillante);
			// Hembra en el bit 1 del byte 0x40, junto a la forma en los bits 3 a 7
			Assert.Equal(0x02, pkm.Datos[0x40]);
			// Form 1 shifted into bits 3 to 7 gives 0x08, and the female bit adds 0x02, which
			// makes 0x0A.
			Assert.Equal(0x0A, Miembro(487, 1, 0, 70, true).ExportarAPkm().Datos[0x40]);

			POPokémon vuelta = new POPokémon();
			vuelta.ImportarDePkm(pkm);
			Assert.Equal(Campos(p), Campos(vuelta));

			POPokémon brillante = new POPokémon();
			brillante.ImportarDePkm(Miembro(487, 1, 0, 70, true).ExportarAPkm());
			Assert.Equal(Campos(Miembro(487, 1, 0, 70, true)), Campos(brillante));
		}

		[Theory]
		[InlineData(113u, 0)]
		[InlineData(113u, 101)]
		[InlineData(1u, 50)]
		public void NivelQueElRegistroRechaza(uint número, byte nivel)
		{
			// Each case is a species and level pair the record refuses. The export leaves the
			// experience at 0, and the import reads that back as level 1.
			Pkm pkm = Miembro(número, 0, 0, nivel, false).ExportarAPkm();
			Assert.Equal(0u, pkm.Experiencia);
			Assert.Throws<PkmException>(() => pkm.Nivel = nivel);
			POPokémon vuelta = new POPokémon();
			vuelta.ImportarDePkm(pkm);
			Assert.Equal(1, vuelta.Nivel);
		}

		[Fact]
		public void Ejemplo()
		{
			StringWriter salida = new StringWriter();
			TextWriter consola = Console.Out;
			// Console output is captured and restored in finally, so later tests write to the real
			// console.
			Console.SetOut(salida);
			try { Assert.Equal(0, PokéLAB.Ejemplo.Programa.Main(new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "equipo.tp") })); }
			finally { Console.SetOut(consola); }
			Assert.StartsWith("Rojo\r\nInformación:Equipo de ejemplo", salida.ToString());
			Assert.Contains("#113 Suertudo(Chansey)\r\nObjeto: Puño Suerte\r\nNaturaleza: modesta\r\n#487 Origen(Giratina Origen)", salida.ToString());
		}
	}
}
