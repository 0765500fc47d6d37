namespace PokéLAB
{
	/// <summary>
	/// Idiomas de la aplicación. Su valor es el índice de los nombres en las tablas de dos idiomas.
	/// </summary>
	public enum EnumIdiomas { ESPAÑOL, INGLÉS }

	/// <summary>
	/// Imagen de la especie que muestran los Pokémon de las cajas.
	/// </summary>
	public enum TipoImagenCajaPokémon { MINIATURA, FRONTAL }
}
