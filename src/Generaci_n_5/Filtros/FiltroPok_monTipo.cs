/*
 * Keeps Pokémon that have the chosen type in either of their two type slots; the constructor's
 * unboxed argument replaces the AGUA default.
 */
using PokéLAB.Generación_5;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonTipo : IFiltro
    {
        private EnumTipos _Tipo = EnumTipos.AGUA;

        public FiltroPokémonTipo(object tipo)
        {
            _Tipo = (EnumTipos) tipo;
        }

        public bool Apto(object objeto)
        {
            EnumTipos[] tipos = ((Pokémon)objeto).Tipos;
            return tipos[0] == _Tipo || tipos[1] == _Tipo;
        }
    }
}
