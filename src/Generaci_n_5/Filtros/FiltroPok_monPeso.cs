/*
 * Keeps Pokémon whose Peso lies between mín and máx inclusive; the constructor always overwrites
 * the UInt16.MaxValue default maximum.
 */
using System;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonPeso : IFiltro
    {
        private uint _MínPeso;
        private uint _MáxPeso = UInt16.MaxValue;

        public FiltroPokémonPeso(uint mín, uint máx)
        {
            _MínPeso = mín;
            _MáxPeso = máx;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;
            return pokémon.Peso >= _MínPeso && pokémon.Peso <= _MáxPeso;
        }
    }
}
