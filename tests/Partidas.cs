using System;
using System.IO;
using System.Linq;
using PokéLAB.Colaboraciones.Zalsalix;
using PokéLAB.Generación_5.Laboratorio;
using Xunit;

namespace PokéLAB.Tests
{
	public class Partidas
	{
		static int Casilla(int i) { return 0x400 + i * 136 + (i / 30) * 16; }

		static Pkm Registro(uint pid)
		{
			Pkm p = new Pkm();
			for (int i = 8; i < 136; i++) p[i] = (byte)(i * 7 + pid);
			p.PID = pid;
			p.Checksum = (ushort)(0x1234 + pid);
			return p;
		}

		[Theory]
		[InlineData(0x80000)]
		[InlineData(0x40000)]
		public void CajasDeLaPartida(int tamaño)
		{
			// Los llamadores de la biblioteca leen las cajas sin InternalsVisibleTo
			Assert.True(typeof(SAV).IsPublic);
			byte[] datos = new byte[tamaño];
			// Un PID por cada uno de los 24 órdenes de bloques, en las casillas 0 a 23; la 24 queda con PID 0
			for (int k = 0; k < 24; k++)
			{
				Pkm p = Registro((uint)(k << 13) + 1);
				SAV.Encriptar(p);
				Array.Copy(p.Datos, 0, datos, Casilla(k), 136);
			}
			datos[Casilla(24) + 8] = 0x5A;
			string fichero = Path.GetTempFileName(), copia = fichero + ".copia";
			try
			{
				File.WriteAllBytes(fichero, datos);
				SAV sav = new SAV();
				sav.CargarDeFichero(fichero);
				Pkm[] caja = sav.PokémonsCaja;
				for (int k = 0; k < 24; k++)
					Assert.Equal(Registro((uint)(k << 13) + 1).Datos, caja[k].Datos);
				Assert.Equal(datos.Skip(Casilla(24)).Take(136), caja[24].Datos);

				sav.GuardarEnFichero(copia);
				Assert.Equal(datos, File.ReadAllBytes(copia).Take(tamaño));
			}
			finally { File.Delete(fichero); File.Delete(copia); }
		}

		[Fact]
		public void EncriptarMezclaLosBloquesSegúnElPIDYAplicaLaSecuencia()
		{
			// Orden 3 = "ACDB": tras quitar la secuencia XOR el segundo bloque guardado es el C
			Pkm original = Registro(3 << 13), p = Registro(3 << 13);
			SAV.Encriptar(p);
			uint semilla = original.Checksum;
			for (int i = 8; i < 136; i += 2)
			{
				semilla = unchecked(semilla * 0x41C64E6D + 0x6073);
				p[i] ^= (byte)(semilla >> 16); p[i + 1] ^= (byte)(semilla >> 24);
			}
			Assert.Equal(original.BloqueA, p.BloqueA);
			Assert.Equal(original.BloqueC, p.BloqueB);
			Assert.Equal(original.BloqueD, p.BloqueC);
			Assert.Equal(original.BloqueB, p.BloqueD);
		}

		[Fact]
		public void FicheroDeOtroTamañoNoSeCarga()
		{
			string fichero = Path.GetTempFileName();
			try
			{
				File.WriteAllBytes(fichero, new byte[1000]);
				Assert.Throws<SAVException>(() => new SAV().CargarDeFichero(fichero));
				Assert.Throws<PkmException>(() => new Pkm(new byte[135]));
			}
			finally { File.Delete(fichero); }
		}

		// Registro con un mote de 'longitud' letras, basura detrás de su terminador, tipo de entrenador y resellado
		static Pkm ParaCorregir(int longitud, byte tipo, bool resellado)
		{
			Pkm p = new Pkm();
			p.Mote = new string('A', longitud);
			for (int i = 0x4A + 2 * longitud; i < 0x5C; i++) p[i] = 0x11;
			p[0x5F] = tipo;
			p[0x40] = (byte)(resellado ? 1 : 0);
			return p;
		}

		[Theory]
		// Tipo 0x01 a 0x05 o 0x0F: tras el terminador, relleno 42 00 en 0x50 y 84 15 0D 02 en 0x58
		[InlineData(1, 0x03, false, "41 00 FF FF 00 00 00 00 42 00 00 00 00 00 00 00 84 15 0D 02 FF FF")]
		[InlineData(1, 0x0F, true, "41 00 FF FF 00 00 00 00 42 00 00 00 00 00 00 00 84 15 0D 02 FF FF")]
		// Otro tipo hasta 0x0F, original: lo que sigue al terminador queda a cero
		[InlineData(4, 0x00, false, "41 00 41 00 41 00 41 00 FF FF 00 00 00 00 00 00 00 00 00 00 FF FF")]
		// Otro tipo hasta 0x0F, resellado: el terminador se repite hasta el final
		[InlineData(2, 0x07, true, "41 00 41 00 FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF")]
		// Tipo mayor que 0x0F: resellado deja ceros, original repite el terminador
		[InlineData(1, 0x20, true, "41 00 FF FF 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 FF FF")]
		[InlineData(1, 0x20, false, "41 00 FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF FF")]
		public void CorrectorDelRegistro(int longitud, byte tipo, bool resellado, string esperado)
		{
			Pkm p = ParaCorregir(longitud, tipo, resellado);
			Pkm corregido = PokeTBFixer_V5.Corregir(p);
			Assert.Equal(esperado, BitConverter.ToString(corregido.Datos, 0x48, 22).Replace('-', ' '));
			Assert.Equal(corregido.Datos, p.Datos);
		}

		[Fact]
		public void CorrectorConservaLoQueSigueAUnNombreDeEntrenadorDeSieteLetras()
		{
			// Lugar de encuentro 4 (uno de los valores de la lista) y nombre "Zalsali": 0x74-0x75 = 69 00
			Pkm p = ParaCorregir(4, 0x00, false);
			System.Text.Encoding.Unicode.GetBytes("Zalsali").CopyTo(p.Datos, 0x68);
			p[0x76] = 0xFF; p[0x77] = 0xFF;
			for (int i = 0x78; i < 0x88; i++) p[i] = (byte)i;
			p[0x80] = 0x04; p[0x81] = 0x00;
			byte[] tras = p.Datos.Skip(0x68).Take(0x20).ToArray();
			Assert.Equal(tras, PokeTBFixer_V5.Corregir(p).Datos.Skip(0x68).Take(0x20));
		}
	}
}
