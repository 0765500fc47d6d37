/*
 * Keeps Pokémon whose first or second egg-group slot equals the chosen group; the constructor
 * unboxes its argument to EnumGruposHuevo, replacing the INDETERMINADO default.
 */
using PokéLAB.Generación_5;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonGrupoHuevo : IFiltro
    {
        private EnumGruposHuevo _GrupoHuevo = EnumGruposHuevo.INDETERMINADO;

        public FiltroPokémonGrupoHuevo(object grupoHuevo)
        {
            _GrupoHuevo = (EnumGruposHuevo) grupoHuevo;
        }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;
            return pokémon.GruposHuevo[0] == _GrupoHuevo || pokémon.GruposHuevo[1] == _GrupoHuevo;
        }
    }
}
