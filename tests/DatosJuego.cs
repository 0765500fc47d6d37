/*
 * Checks the game data through the Pokédex: Chansey's record and its relatives, forms, move lists,
 * evolutions, stat formulas, filters, comparers and critical-hit stages. The constructor loads the
 * Pokédex only once, because xUnit builds a new instance for every test. Moves, items and
 * abilities are read through Movedex, Objetodex and Habilidad without any further loader call.
 * Text in other languages runs through En, which swaps the shared static configuration and
 * restores it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PokéLAB;
using PokéLAB.Generación_5;
using PokéLAB.Generación_5.Filtros;
using PokéLAB.Generación_5.Laboratorio;
using Xunit;
using CM = PokéLAB.Generación_5.ComparadoresMovimientos;
using CO = PokéLAB.Generación_5.ComparadoresObjetos;
using CP = PokéLAB.Generación_5.ComparadoresPokémon;

public class DatosJuego
{
    public DatosJuego()
    {
        // The Cargado guard keeps later tests from reloading the data.
        if (!Pokédex.Cargado) Pokédex.Cargar();
    }

    /// <summary>
    /// P and M return null for numbers the tables lack, which Formas and
    /// NúmerosQueLasTablasNoTienen rely on.
    /// </summary>
    static Pokémon P(uint n) => Pokédex.Get(n);
    static Movimiento M(uint n) => Movedex.Get(n);

    static void En(EnumIdiomas idioma, Action prueba)
    {
        Configuración anterior = PropiedadesAplicación.Configuración;
        // Only these five language settings change; every other setting keeps the default of a new
        // Configuración.
        PropiedadesAplicación.Configuración = new Configuración { IdiomaPokémonDescripciones = idioma, IdiomaMovimientos = idioma, IdiomaObjeto = idioma, IdiomaHabilidad = idioma, IdiomaStats = idioma };
        try { prueba(); }
        finally { PropiedadesAplicación.Configuración = anterior; }
    }

    [Theory]
    [InlineData(0, "Pokémon Huevo", "Pone a diario", "Lleva su huevo", "Puño Suerte", "Cura Natural", "Destructor", "Giratina Origen", "Velocidad")]
    [InlineData(1, "Egg Pokémon", "Lays nutritious", "Carries its egg", "Lucky Punch", "Natural Cure", "Pound", "Giratina Origin", "Speed")]
    public void Especie(int idioma, string especie, string blanco, string negro, string objeto, string habilidad, string movimiento, string forma, string velocidad) => En((EnumIdiomas)idioma, () =>
    {
        Pokémon p = P(113);
        // The species name is expected to be the same in both languages, while species,
        // descriptions, item, ability, move and form names follow the configuration.
        Assert.Equal("Chansey", p.Nombre);
        Assert.Equal(especie, p.Especie);
        // Descripciones is indexed by the EnumVersionesV value cast to byte.
        Assert.StartsWith(blanco, p.Descripciones[(byte)EnumVersionesV.BLANCO]);
        Assert.StartsWith(negro, p.Descripciones[(byte)EnumVersionesV.NEGRO]);
        // Stats and EV hold six values in stat order. Habilidades holds three entries, and the
        // item checked by name is the second of three slots.
        Assert.Equal(new byte[] { 250, 5, 5, 50, 35, 105 }, p.Stats);
        Assert.Equal(new[] { EnumTipos.NORMAL, EnumTipos.NORMAL }, p.Tipos);
        Assert.Equal(new byte[] { 30, 32, 131 }, p.Habilidades);
        Assert.Equal(habilidad, Habilidad.Get(p.Habilidades[0]).Nombre);
        Assert.Equal(new[] { EnumGruposHuevo.HADA, EnumGruposHuevo.HADA }, p.GruposHuevo);
        Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 0 }, p.EV);
        Assert.Equal(new uint[] { 110, 256, 0 }, p.Objetos);
        Assert.Equal(objeto, Objetodex.Get(p.Objetos[1]).ToString());
        Assert.Equal(movimiento, p.MovimientosNivel[0].Movimiento.Nombre);
        Assert.Equal(new uint[] { 11, 346 }, new[] { p.Altura, p.Peso });
        Assert.Equal(EnumCrecimientos.RÁPIDO, p.Crecimiento);
        Assert.Equal(EnumColores.ROSA, p.Color);
        Assert.Equal(EnumSexos.HEMBRA, Sexo.ToEnumSexos(p.Sexo));
        Assert.Equal(new[] { "Giratina", forma }, P(487).Formas);
        Assert.Equal(velocidad, Stats.ToString(EnumStatsPokémon.VELOCIDAD));
    });

    [Theory]
    [InlineData(487u, 0, "Giratina")]
    [InlineData(487u, 1, "Giratina Origen")]
    [InlineData(487u, 2, "Giratina")]
    [InlineData(1u, 1, null)]
    public void Formas(uint número, byte forma, string nombre) => Assert.Equal(nombre, P(Pokédex.NúmeroForma(número, forma))?.Nombre);

    [Fact]
    public void NúmerosQueLasTablasNoTienen()
    {
        // Get on an absent number returns null instead of throwing.
        Assert.Null(Movedex.Get(2));
        Assert.Null(Objetodex.Get(1));
        Assert.Null(Habilidad.Get(1));
    }

    [Fact]
    public void MovimientosDeUnaEspecie()
    {
        // Level entries print as "level => name".
        Assert.Equal(new[] { "1 => Dragoaliento", "28 => Cuchillada", "37 => Sombra Vil", "55 => Garra Dragón" }, P(487).MovimientosNivel.Select(m => m.ToString()));
        Assert.Equal(new uint[] { 337, 421 }, P(487).MovimientosMTMO.Select(m => m.Movimiento.Número));
        Assert.Equal(new uint[] { 434 }, P(487).MovimientosTutor.Select(m => m.Número));
        Assert.Equal(new uint[] { 118 }, P(440).MovimientosHuevo.Select(m => m.Número));
        // A species without egg moves yields an empty collection, not null.
        Assert.Empty(P(242).MovimientosHuevo);
    }

    [Fact]
    public void BitsDeMáquinasYTutores()
    {
        // The block is all zeros except one byte in the machine area and one in the tutor area.
        // The expected machine entries include one with no move, which is reported as 0 through ??
        // 0.
        byte[] datos = new byte[Pokémon.TAMAÑO_BLOQUE];
        datos[Pokémon.OFFSET_MTMO + 12] = 0xFA;
        datos[Pokémon.OFFSET_TUTOR] = 0xFF;
        Pokémon p = new Pokémon(datos);
        Assert.Equal(new uint[] { 57, 127, 0 }, p.MovimientosMTMO.Select(m => m.Movimiento?.Número ?? 0));
        Assert.Equal(new uint[] { 520, 519, 518, 338, 307, 308, 434 }, p.MovimientosTutor.Select(m => m.Número));
    }

    [Fact]
    public void Evoluciones()
    {
        Assert.Equal("subir a nivel 25", P(223).Evoluciones[0].ToString());
        Assert.Equal("subir nivel con Piedra Oval", P(440).Evoluciones[0].ToString());
        // An Evolución can be built straight from a six-byte record; an empty slot prints "---".
        Assert.Equal("utilizando objeto Piedra Oval", new Evolución(new byte[] { 8, 0, 110, 0, 0, 0 }).ToString());
        Assert.Equal("subir nivel con Mimético", P(438).Evoluciones[0].ToString());
        Assert.Equal("subir nivel con Remoraid en el equipo", P(458).Evoluciones[0].ToString());
        Assert.Equal("---", P(440).Evoluciones[1].ToString());
        // The pre-evolution chain runs 242 to 113 to 440, and 440 has none.
        Assert.Equal(440u, P(113).PreEvolución.Número);
        Assert.Equal(113u, P(242).PreEvolución.Número);
        Assert.Null(P(440).PreEvolución);
    }

    [Fact]
    public void Estadísticas()
    {
        // One StatFinal overload takes a raw multiplier such as 1.1, and the other takes a nature.
        // Hidden power with all IVs at 31 expects power 70 and SINIESTRO, and all IVs at 30
        // expects LUCHA.
        Assert.Equal(404u, Stats.StatFinal(EnumStatsPokémon.PS, 100, 31, 255, 100));
        Assert.Equal(1u, Stats.StatFinal(EnumStatsPokémon.PS, 1, 31, 255, 100));
        Assert.Equal(328u, Stats.StatFinal(EnumStatsPokémon.ATAQUE, 100, 31, 255, 100, 1.1));
        Assert.Equal(269u, Stats.StatFinal(EnumStatsPokémon.ATAQUE, 100, 31, 255, 100, EnumNaturalezas.OSADA));
        Assert.Equal(Stats.NATURALEZA_DISMINUYE_STAT, Stats.MultiplicadorStatPornaturaleza(EnumStatsPokémon.DEFENSA, EnumNaturalezas.HURAÑA));
        Assert.Equal(70, Stats.PoderBasePoderOculto(new byte[] { 31, 31, 31, 31, 31, 31 }));
        Assert.Equal(30, Stats.PoderBasePoderOculto(new byte[] { 30, 29, 28, 25, 24, 1 }));
        Assert.Equal(EnumTipos.SINIESTRO, Stats.TipoPoderOculto(new byte[] { 31, 31, 31, 31, 31, 31 }));
        Assert.Equal(EnumTipos.LUCHA, Stats.TipoPoderOculto(new byte[] { 30, 30, 30, 30, 30, 30 }));
        // Species 242's maximum and minimum stats come in stat order with PS first; the overloads
        // also take a level and a nature.
        Assert.Equal(new uint[] { 714, 130, 130, 229, 273, 405 }, Stats.MáxStats(242));
        Assert.Equal(new uint[] { 714, 107, 119, 209, 273, 369 }, Stats.MáxStats(242, 100, EnumNaturalezas.MODESTA));
        Assert.Equal(new uint[] { 620, 22, 22, 103, 139, 247 }, Stats.MínStats(242));
        Assert.Equal(new uint[] { 620, 25, 25, 115, 155, 275 }, Stats.MínStats(242, 100, EnumNaturalezas.FUERTE));
    }

    /// <summary>
    /// Each filter must accept the first object and reject the second.
    /// </summary>
    static void Filtra(IFiltro filtro, object apto, object noApto)
    {
        Assert.True(filtro.Apto(apto));
        Assert.False(filtro.Apto(noApto));
    }

    [Fact]
    public void Filtros()
    {
        Filtra(new FiltroMovimientoBase(EnumBase.FÍSICO), M(425), M(524));
        Filtra(new FiltroMovimientoCrítico(1, 6), M(524), M(425));
        Filtra(new FiltroMovimientoObjetivo(EnumObjetivos.USUARIO), M(116), M(425));
        Filtra(new FiltroMovimientoPotencia(40, 60), M(425), M(434));
        Filtra(new FiltroMovimientoPrecisión(0, 90), M(524), M(425));
        Filtra(new FiltroMovimientoRetroceso(1, 100), M(157), M(425));
        Filtra(new FiltroMovimientoTipo(EnumTipos.HIELO), M(524), M(425));
        Filtra(new FiltroPokémonAltura(40, 50), P(487), P(113));
        Filtra(new FiltroPokémonAprendeMovimiento(M(434)), P(487), P(113));
        Filtra(new FiltroPokémonAprendeMovimientoGenealógico(M(383)), P(242), P(226));
        Filtra(new FiltroPokémonGrupoHuevo(EnumGruposHuevo.AGUA2), P(223), P(226));
        Filtra(new FiltroPokémonHabilidad((byte)140), P(487), P(113));
        Filtra(new FiltroPokémonMaxStats(new byte[] { 255, 255, 255, 255, 255, 105 }), P(113), P(242));
        Filtra(new FiltroPokémonMinStats(new byte[] { 250, 0, 0, 0, 0, 0 }), P(113), P(487));
        // Passing a move to a Pokémon filter is expected to return false rather than throw.
        Filtra(new FiltroPokémonObjetoEquipado(256), P(113), M(1));
        Filtra(new FiltroPokémonPasosHuevo(100, 255), P(487), P(113));
        Filtra(new FiltroPokémonPeso(7000, 8000), P(487), P(656));
        Filtra(new FiltroPokémonRareza(0, 10), P(487), P(113));
        Filtra(new FiltroPokémonSumaStats(600u), P(487), P(113));
        Filtra(new FiltroPokémonTipo(EnumTipos.DRAGÓN), P(487), P(113));
        // Species 242 does not learn 383 directly, yet the genealogical filter above accepts it,
        // so that filter must also look through the family.
        Assert.False(new FiltroPokémonAprendeMovimiento(M(383)).Apto(P(242)));
    }

    [Theory]
    [InlineData(440u, 383u)]
    [InlineData(226u, 524u)]
    [InlineData(440u, 118u)]
    public void AprendeMovimientoPorCadaLista(uint pokémon, uint movimiento) => Assert.True(new FiltroPokémonAprendeMovimiento(M(movimiento)).Apto(P(pokémon)));

    static void Ordena<T>(IComparer<T> comparador, params T[] orden)
    {
        // The expected order is reversed and then sorted, so the comparer must restore ascending
        // order. List.Sort is unstable, so a tie between two of these items could make the result
        // depend on input order.
        List<T> lista = orden.Reverse().ToList();
        lista.Sort(comparador);
        Assert.Equal(orden, lista);
    }

    [Fact]
    public void Ordenación()
    {
        Ordena(new CM.ComparadorNombre(), M(434), M(1), M(421));
        Ordena(new CM.ComparadorPotencia(), M(1), M(163), M(434));
        Ordena(new CM.ComparadorPrecisión(), M(190), M(524), M(1));
        Ordena(new CM.ComparadorPrioridad(), M(1), M(425));
        Ordena(new CM.ComparadorCrítico(), M(1), M(163), M(524));
        Ordena(new CO.ComparadorPrecio(), Objetodex.Get(256), Objetodex.Get(232), Objetodex.Get(56));
        Ordena(new CO.ComparadorNombre(), Objetodex.Get(56), Objetodex.Get(259), Objetodex.Get(232));
        Ordena(new CP.ComparadorNombre(), P(242), P(113), P(487));
        Ordena(new CP.ComparadorExperiencia(), P(223), P(113), P(242));
        Ordena(new CP.ComparadorRareza(), P(487), P(113), P(223));
        Ordena(new CP.ComparadorEVDefensaEspecial(), P(113), P(458), P(226));
        Ordena(new CP.ComparadorStatVelocidad(), P(113), P(242), P(487));
        Ordena(new CP.ComparadorSumaStats(), P(113), P(242), P(487));
        Ordena(new CP.ComparadorSumaEV(), P(223), P(113), P(487));
    }

    [Fact]
    public void GolpesCríticos()
    {
        // Item 256 raises the stage by 2 for species 113 and by nothing for 242, so its boost
        // depends on the holder.
        Assert.Equal(2, Crítico.AumentoObjetoPokémon(Objetodex.Get(256), P(113), 0));
        Assert.Equal(0, Crítico.AumentoObjetoPokémon(Objetodex.Get(256), P(242), 0));
        Assert.Equal(1, Crítico.AumentoObjeto(Objetodex.Get(232), 0));
        Assert.Equal(1, Crítico.AumentoMovimientoPrevio(M(116), 0));
        Assert.Equal(1, Crítico.AumentoHabilidad(Habilidad.Get(105), 0));
        Assert.Equal(1, Crítico.AumentoMovimiento(M(163), 0));
        // Move 524 at stage 3 is expected to reach AUMENTO_CRÍTICO_100, which gives probability 1,
        // while stage 0 gives 1/16, shown as "6.25%".
        Assert.Equal(Crítico.AUMENTO_CRÍTICO_100, Crítico.AumentoMovimiento(M(524), 3));
        Assert.Equal(1d / 16, Crítico.Probabilidad(M(1)));
        Assert.Equal(1d, Crítico.Probabilidad(M(524)));
        Assert.Equal(0.5, Crítico.Probabilidad(Crítico.AumentoMovimiento(M(163), 4)));
        Assert.Equal("6.25%", Crítico.ProbabilidadToString(Crítico.Probabilidad(0)));
    }

    [Theory]
    [InlineData(259u, 83u, 3, 4)]
    [InlineData(259u, 113u, 0, 0)]
    [InlineData(206u, 0u, 4, 4)]
    [InlineData(1u, 0u, 2, 2)]
    public void CríticoPorObjeto(uint objeto, uint pokémon, byte aumento, byte esperado) => Assert.Equal(esperado, Crítico.AumentoObjetoPokémon(objeto, pokémon, aumento));

    [Theory]
    [InlineData(105, 3, 4)]
    [InlineData(30, 3, 3)]
    public void CríticoPorHabilidad(byte habilidad, byte aumento, byte esperado) => Assert.Equal(esperado, Crítico.AumentoHabilidad(habilidad, aumento));
}
