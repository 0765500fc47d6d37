/*
 * Keeps Pokémon whose stats add up to at least the threshold; Apto sums every entry of Stats into
 * a uint, and the constructor unboxes its argument as uint.
 */
using System;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonSumaStats : IFiltro
    {
        protected UInt32 _Suma;

        public FiltroPokémonSumaStats(object suma)
        {
            _Suma = (uint)suma;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;

            uint sumaPokémon = 0;
            for (byte i = 0; i < pokémon.Stats.Length; i++)
                sumaPokémon += pokémon.Stats[i];

            return sumaPokémon >= _Suma;
        }
    }
}
