namespace PokéLAB.Generación_5.Filtros
{
    /// <summary>
    /// Filtro de búsqueda sobre Pokémon o movimientos.
    /// </summary>
    public interface IFiltro
    {
        /// <summary>
        /// Indica si el objeto cumple el filtro
        /// </summary>
        bool Apto(object objeto);
    }
}
