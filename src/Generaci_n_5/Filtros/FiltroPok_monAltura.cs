/*
 * Keeps Pokémon whose Altura lies between the two bounds, inclusive; the constructor always
 * overwrites the UInt16.MaxValue default maximum with its own argument.
 */
using System;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonAltura : IFiltro
    {
        private uint _MínAltura;
        private uint _MáxAltura = UInt16.MaxValue;

        public FiltroPokémonAltura(uint mín, uint máx)
        {
            _MínAltura = mín;
            _MáxAltura = máx;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;
            return pokémon.Altura >= _MínAltura && pokémon.Altura <= _MáxAltura;
        }
    }
}
