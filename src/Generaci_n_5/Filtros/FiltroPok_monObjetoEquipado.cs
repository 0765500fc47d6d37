/*
 * Keeps Pokémon holding the given item number in any of three Objetos slots; any object that is
 * not a Pokémon, null included, returns false instead of being cast.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonObjetoEquipado : IFiltro
    {
        private uint _Objeto = 1;

        public uint Objeto
        {
            get { return _Objeto; }
            set { _Objeto = value; }
        }

        public FiltroPokémonObjetoEquipado(uint objeto)
        {
            _Objeto = objeto;
        }

        public bool Apto(object objeto)
        {
            if (!(objeto is Pokémon))
                return false;

            Pokémon pokémon = (Pokémon) objeto;
            return pokémon.Objetos[0] == _Objeto || pokémon.Objetos[1] == _Objeto || pokémon.Objetos[2] == _Objeto;
        }
    }
}
