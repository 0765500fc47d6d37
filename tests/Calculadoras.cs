/*
 * Checks the fifth-generation calculators. Type effectiveness is compared against a hand-written
 * table. The tests also cover localized names of types, natures, versions and locations,
 * experience curves and rewards, gender ratios, and PID generation and checks. Tests that depend
 * on language go through ConIdioma, which installs a fresh configuration and applies one change to
 * it. It then runs the assertions and restores the shared static configuration even when an
 * assertion fails.
 */
using System;
using System.Linq;
using PokéLAB.Generación_5;
using PokéLAB.Generación_5.Laboratorio;
using Xunit;
using E = PokéLAB.Generación_5.EnumEfectividades;
using T = PokéLAB.Generación_5.EnumTipos;
using S = PokéLAB.Generación_5.EnumStatsPokémon;
using N = PokéLAB.Generación_5.EnumNaturalezas;
using C = PokéLAB.Generación_5.EnumCrecimientos;
using V = PokéLAB.Generación_5.EnumVersiones;

namespace PokéLAB.Tests
{
    public class Calculadoras
    {
        // Tabla de tipos de la quinta generación: fila atacante, columna defensor, en el orden de EnumTipos.
        // 2 eficaz, 1 neutro, h poco eficaz, 0 inmune.
        static readonly string[] Tabla = {
            "11111h10h11111111", "21hh12h021111h212", "12111h21h112h1111", "111hhh1h011211111", "110212h1221h21111",
            "1h21h121h21111211", "1hhh111hhh1212112", "01111112h1111211h", "11111211hhh1h1211", "11111h212hh2112h1",
            "1111221112hh111h1", "11hh22h1hh2h111h1", "11210111112hh11h1", "12121111h1111h110", "11212111hhh211h21",
            "11111111h11111121", "1h111112h1111211h" };

        /// <summary>
        /// cambio receives the installed object itself, so setting a property on it takes effect at
        /// once. An empty lambda tests the default language, which the cases below expect to be
        /// Spanish.
        /// </summary>
        static void ConIdioma(Action<Configuración> cambio, Action prueba)
        {
            Configuración previa = PropiedadesAplicación.Configuración;
            try { PropiedadesAplicación.Configuración = new Configuración(); cambio(PropiedadesAplicación.Configuración); prueba(); }
            finally { PropiedadesAplicación.Configuración = previa; }
        }

        [Fact]
        public void EfectividadSigueLaTablaDeTipos()
        {
            // A value outside the named effectiveness members, here 9, is expected to convert to
            // the neutral multiplier 1.
            Assert.Equal(1, TipoPokémon.EfectividadToDouble((E)9));
            for (int a = 0; a < 17; a++)
                for (int d = 0; d < 17; d++)
                {
                    // 'h' decodes to 0.5 and digits decode by subtracting '0'. For example,
                    // Tabla[1][0] is '2', so the second type attacking the first is expected to
                    // give 2. Exact equality is fine because 0, 0.5, 1 and 2 are exact doubles.
                    // The message names both types so a failing pair can be found.
                    char c = Tabla[a][d];
                    Assert.True(TipoPokémon.EfectividadToDouble(TipoPokémon.Efectividad((T)a, (T)d)) == (c == 'h' ? 0.5 : c - '0'), (T)a + " contra " + (T)d);
                }
        }

        [Fact]
        public void ListasDeTipos()
        {
            // Each query must return exactly these enum members in this order, so a change of
            // order fails as well as a change of membership.
            Assert.Equal("FANTASMA", string.Join(" ", TipoPokémon.DébilesContraAtacante(T.NORMAL)));
            Assert.Equal("ROCA FANTASMA ACERO", string.Join(" ", TipoPokémon.ResistentesContraAtacante(T.NORMAL)));
            Assert.Equal("NORMAL LUCHA", string.Join(" ", TipoPokémon.EficazContraDefensor(T.FANTASMA)));
            Assert.Equal("NORMAL LUCHA VENENO BICHO", string.Join(" ", TipoPokémon.DébilContraDefensor(T.FANTASMA)));
        }

        [Theory]
        [InlineData((int)T.NORMAL, "Normal", "Normal")]
        [InlineData((int)T.ELÉCTRICO, "Eléctrico", "Electric")]
        [InlineData((int)T.SINIESTRO, "Siniestro", "Dark")]
        public void NombresDeTipos(int t, string español, string inglés)
        {
            T tipo = (T)t;
            TipoPokémon.Cargar();
            // Reads the private static _Nombres field by reflection after Cargar fills it.
            // GetField returns null if the field is renamed, which makes this test fail. The
            // expected layout is two rows, Spanish then English, each with 17 entries.
            var nombres = (string[][])typeof(TipoPokémon).GetField("_Nombres", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal(new[] { 17, 17 }, nombres.Select(n => n.Length));
            Assert.Equal(new[] { español, inglés }, nombres.Select(n => n[(int)tipo]));
            // The instance ToString follows the configured language, and the static overload is
            // checked in English.
            ConIdioma(c => { }, () => Assert.Equal(español, new TipoPokémon(tipo).ToString()));
            ConIdioma(c => c.IdiomaTipos = EnumIdiomas.INGLÉS, () => Assert.Equal(inglés, TipoPokémon.ToString(tipo)));
        }

        [Theory]
        [InlineData((int)N.FUERTE, (int)S.ATAQUE, (int)S.ATAQUE, "Fuerte", "Hardy")]
        [InlineData((int)N.AUDAZ, (int)S.ATAQUE, (int)S.VELOCIDAD, "Audaz", "Brave")]
        [InlineData((int)N.MIEDOSA, (int)S.VELOCIDAD, (int)S.ATAQUE, "Miedosa", "Timid")]
        [InlineData((int)N.MODESTA, (int)S.ATAQUE_ESPECIAL, (int)S.ATAQUE, "Modesta", "Modest")]
        [InlineData((int)N.CAUTA, (int)S.DEFENSA_ESPECIAL, (int)S.ATAQUE_ESPECIAL, "Cauta", "Careful")]
        public void Naturalezas(int valor, int aumenta, int disminuye, string español, string inglés)
        {
            var n = (N)valor;
            // A neutral nature such as FUERTE is expected to report the same stat for both raise
            // and lower.
            Assert.Equal((S)aumenta, Naturaleza.Aumenta(n));
            Assert.Equal((S)disminuye, Naturaleza.Disminuye(n));
            ConIdioma(c => { }, () => Assert.Equal(español, new Naturaleza(n).ToString()));
            ConIdioma(c => c.IdiomaNaturalezas = EnumIdiomas.INGLÉS, () => Assert.Equal(inglés, Naturaleza.ToString(n)));
        }

        // Valores de las tablas de experiencia de los juegos.
        [Theory]
        [InlineData((int)C.MEDIO, 100, 1000000)]
        [InlineData((int)C.RÁPIDO, 100, 800000)]
        [InlineData((int)C.LENTO, 100, 1250000)]
        [InlineData((int)C.PARABÓLICO, 100, 1059860)]
        [InlineData((int)C.PARABÓLICO, 1, 0)]
        [InlineData((int)C.ERRÁTICO, 10, 1800)]
        [InlineData((int)C.ERRÁTICO, 60, 194400)]
        [InlineData((int)C.ERRÁTICO, 70, 276458)]
        [InlineData((int)C.ERRÁTICO, 80, 378880)]
        [InlineData((int)C.ERRÁTICO, 100, 600000)]
        [InlineData((int)C.FLUCTUANTE, 10, 540)]
        [InlineData((int)C.FLUCTUANTE, 20, 5440)]
        [InlineData((int)C.FLUCTUANTE, 37, 50653)]
        [InlineData((int)C.FLUCTUANTE, 100, 1640000)]
        public void ExperienciaAdquirida(int curva, byte nivel, uint experiencia)
        {
            // For example, MEDIO at 100 gives 100³ = 1 000 000, RÁPIDO is 0.8 times that and LENTO
            // 1.25 times. FLUCTUANTE at 37 gives 37³ = 50 653, and PARABÓLICO at level 1 gives 0.
            Assert.Equal(experiencia, Experiencia.ExperienciaAdquirida(nivel, (C)curva));
        }

        [Theory]
        [InlineData((int)C.MEDIO, 0, 1)]
        [InlineData((int)C.MEDIO, 8, 2)]
        [InlineData((int)C.MEDIO, 26, 2)]
        [InlineData((int)C.MEDIO, 999999, 99)]
        [InlineData((int)C.MEDIO, 2000000, 100)]
        [InlineData((int)C.PARABÓLICO, 5, 1)]
        public void NivelAlcanzado(int curva, uint experiencia, byte nivel)
        {
            // NivelAlcanzado needs the loaded table. For MEDIO, 8 reaches level 2 (2³) and 26 is
            // still level 2 below 3³ = 27. 999 999 falls one short of level 100, and anything
            // above the level-100 total stays at 100.
            Experiencia.CargarTablaExperiencia();
            Assert.True(Experiencia.Cargado);
            Assert.Equal(nivel, Experiencia.NivelAlcanzado(experiencia, (C)curva));
        }

        // Base 100 y nivel 50 contra nivel 50: 100 * 50 / 5 = 1000 puntos antes de los aumentos.
        [Theory]
        [InlineData(100, 50, 50, true, 1, 0, true, false, false, 1001)]
        [InlineData(100, 50, 50, false, 1, 0, true, false, false, 1501)]
        [InlineData(100, 50, 50, true, 2, 0, true, false, false, 501)]
        [InlineData(100, 50, 50, true, 1, 0, false, false, false, 1501)]
        [InlineData(100, 50, 50, true, 1, 0, true, true, true, 2552)]
        [InlineData(64, 5, 65, true, 1, 0, true, false, false, 3)]
        [InlineData(100, 50, 50, true, 1, 1, true, false, false, 800)]
        [InlineData(100, 50, 50, true, 1, 3, true, false, false, 500)]
        [InlineData(100, 50, 50, true, 1, 6, true, false, false, 2002)]
        public void ExperienciaGanada(int bas, byte nivelRival, byte nivel, bool salvaje, byte participantes, int poder, bool eo, bool internacional, bool huevo, int esperada)
        {
            // poder indexes Experiencia.AumentosPoderRegalo, and index 0 applies no boost. Against
            // the wild baseline of 1001, both a trainer battle and a non-original trainer expect
            // 1501. Two participants expect 501, and setting both internacional and huevo expects
            // 2552. Boost indexes 1, 3 and 6 expect 800, 500 and 2002.
            Assert.Equal(esperada, Experiencia.ExperienciaGanada((ushort)bas, nivelRival, nivel, salvaje, participantes, Experiencia.AumentosPoderRegalo[poder], eo, internacional, huevo));
        }

        [Theory]
        [InlineData(0x00, (int)EnumSexos.MACHO, "♂ 100%  ♀ 0%")]
        [InlineData(0x1F, (int)EnumSexos.HEMBRA_12_5, "♂ 87.5%  ♀ 12.5%")]
        [InlineData(0x3F, (int)EnumSexos.HEMBRA_25, "♂ 75%  ♀ 25%")]
        [InlineData(0x7F, (int)EnumSexos.HEMBRA_50, "♂ 50%  ♀ 50%")]
        [InlineData(0xBF, (int)EnumSexos.HEMBRA_75, "♂ 25%  ♀ 75%")]
        [InlineData(0xDF, (int)EnumSexos.HEMBRA_87_5, "♂ 12.5%  ♀ 87.5%")]
        [InlineData(0xFE, (int)EnumSexos.HEMBRA, "♂ 0%  ♀ 100%")]
        [InlineData(0xFF, (int)EnumSexos.SIN_GÉNERO, "---")]
        [InlineData(0x80, (int)EnumSexos.SIN_GÉNERO, "---")]
        public void Sexos(byte valor, int sexo, string texto)
        {
            // 0x80 is not one of the listed threshold bytes and, like 0xFF, is expected to be
            // genderless and shown as "---". The percentages use a dot as the decimal separator
            // and two spaces between the sexes.
            Assert.Equal((EnumSexos)sexo, Sexo.ToEnumSexos(valor));
            Assert.Equal(texto, Sexo.ToString(valor));
        }

        [Fact]
        public void ComprobacionesDePID()
        {
            // Both PIDs have a high half equal to the ID 0x1234, with SID 0. They differ only in
            // the low half, 5 against 8, and only the first counts as shiny.
            Assert.True(PID.EsBrillante(0x12340005, 0x1234, 0));
            Assert.False(PID.EsBrillante(0x12340008, 0x1234, 0));
            // With ID 1 and SID 0, PID 1 satisfies the relation, but the same PID with the top bit
            // set does not.
            Assert.True(PID.CumpleRelaciónPID_ID_SID(0x00000001, 1, 0));
            Assert.False(PID.CumpleRelaciónPID_ID_SID(0x80000001, 1, 0));
            Assert.True(PID.TieneHabilidad_1(0x0002FFFF) && PID.TieneHabilidad_2(0x00010000));
            Assert.True(PID.EvoluciónWurmple(0x00040000) && !PID.EvoluciónWurmple(0x00070000));
            // At threshold 127, the low byte 0x7E is expected to give a female and 0x7F a male.
            Assert.True(PID.EsHembra(0x1234567E, 127) && PID.EsMacho(0x1234567F, 127));
        }

        [Theory]
        [InlineData(PID.SEXO_HEMBRA, 127, -1, -1, -1)]
        [InlineData(PID.SEXO_MACHO, 191, -1, -1, -1)]
        [InlineData(-1, 0, PID.HABILIDAD1, -1, -1)]
        [InlineData(-1, 0, PID.HABILIDAD2, -1, -1)]
        [InlineData(-1, 0, -1, 0, -1)]
        [InlineData(-1, 0, -1, PID.BRILLANTE, -1)]
        [InlineData(-1, 0, -1, -1, PID.EVOLUCIÓN_WURMPLE_CASCOON)]
        [InlineData(-1, 0, -1, -1, PID.EVOLUCIÓN_WURMPLE_SILCOON)]
        [InlineData(PID.SEXO_HEMBRA, 31, PID.HABILIDAD2, PID.BRILLANTE, PID.EVOLUCIÓN_WURMPLE_SILCOON)]
        public void GenerarPID(int sexo, byte umbral, int habilidad, int brillante, int wurmple)
        {
            // -1 leaves a property free. Every generated PID must still satisfy the relation with
            // the fixed ID and SID. Gender, shininess and Wurmple are checked only for
            // non-negative requests, and ability only for positive values.
            const ushort id = 12345, sid = 54321;
            uint pid = PID.GenerarPID(sexo, umbral, habilidad, brillante, wurmple, id, sid);
            Assert.True(PID.CumpleRelaciónPID_ID_SID(pid, id, sid));
            if (sexo >= 0) Assert.Equal(sexo == PID.SEXO_HEMBRA, PID.EsHembra(pid, umbral));
            if (habilidad > 0) Assert.Equal(habilidad == PID.HABILIDAD1, PID.TieneHabilidad_1(pid));
            if (brillante >= 0) Assert.Equal(brillante == PID.BRILLANTE, PID.EsBrillante(pid, id, sid));
            if (wurmple >= 0) Assert.Equal(wurmple == PID.EVOLUCIÓN_WURMPLE_SILCOON, PID.EvoluciónWurmple(pid));
        }

        [Theory]
        [InlineData((int)V.ZAFIRO, 1, 3, "Zafiro")]
        [InlineData((int)V.RUBÍ, 2, 3, "Rubí")]
        [InlineData((int)V.ESMERALDA, 3, 3, "Esmeralda")]
        [InlineData((int)V.ROJO_FUEGO, 4, 3, "Rojo Fuego")]
        [InlineData((int)V.VERDE_HOJA, 5, 3, "Verde Hoja")]
        [InlineData((int)V.HEART_GOLD, 7, 4, "Oro HeartGold")]
        [InlineData((int)V.SOUL_SILVER, 8, 4, "Plata SoulSilver")]
        [InlineData((int)V.DIAMANTE, 10, 4, "Diamante")]
        [InlineData((int)V.PERLA, 11, 4, "Perla")]
        [InlineData((int)V.PLATINO, 12, 4, "Platino")]
        [InlineData((int)V.COLLOSEUM_XD, 15, 3, "Colloseum / XD")]
        [InlineData((int)V.BLANCO, 20, 5, "Blanco")]
        [InlineData((int)V.NEGRO, 21, 5, "Negro")]
        public void Versiones(int v, byte código, byte generación, string nombre)
        {
            var versión = (V)v;
            // Code, enum, generation and Spanish name must agree both ways for every listed
            // version.
            Assert.Equal(versión, VersiónJuego.ByteToEnumVersión(código));
            Assert.Equal(código, VersiónJuego.EnumVersiónToByte(versión));
            Assert.Equal(generación, VersiónJuego.EnumVersiónToGeneración(versión));
            Assert.Equal(nombre, new VersiónJuego(versión).ToString());
        }

        [Fact]
        public void VersionesDesconocidas()
        {
            // Assert.Throws matches the exact type, so the first two calls must throw plain
            // Exception while EnumVersiónToGeneración throws VersiónJuegoException. The message
            // for an unknown code contains the code in parentheses, and ToString returns "???"
            // instead of throwing.
            Assert.Contains("(6)", Assert.Throws<Exception>(() => VersiónJuego.ByteToEnumVersión(6)).Message);
            Assert.Throws<Exception>(() => VersiónJuego.EnumVersiónToByte((V)13));
            Assert.Throws<VersiónJuegoException>(() => VersiónJuego.EnumVersiónToGeneración((V)13));
            Assert.Equal("???", VersiónJuego.ToString((V)13));
        }

        [Fact]
        public void Localizaciones()
        {
            LocalizaciónDex.Cargar();
            Assert.True(LocalizaciónDex.Cargado);
            // Location 16 is expected to hold the Spanish and English names in that order. Nombre
            // follows IdiomaLocalización, and an unknown number gives null.
            LocalizaciónPokémon ruta = LocalizaciónDex.Buscar(16);
            Assert.Equal(new[] { "Ruta 1", "Route 1" }, ruta.Nombres);
            ConIdioma(c => c.IdiomaLocalización = EnumIdiomas.INGLÉS, () => Assert.Equal("Route 1", ruta.Nombre));
            Assert.Null(LocalizaciónDex.Buscar(9999));
        }
    }
}
