/*
 * Holds the user's settings as public fields with default values, plus constant limits and
 * addresses that are never written to disk. PropiedadesAplicación serializes one shared instance
 * with XmlSerializer, writing it to the configuration file and reading it back. Because
 * XmlSerializer builds the object with the parameterless constructor before filling the elements
 * it finds, any field missing from an older file keeps the initializer value written here.
 */
using System.Xml.Serialization;

namespace PokéLAB
{
	public class Configuración
	{
		#region Variables auxiliares

		/// <summary>
		/// Número máximo de elementos por página que pueden mostrarse en el visor de usuarios
		/// </summary>
		public const int MáximoTamañoPágina = 30;

		/// <summary>
		/// Url del último archivo de versión de la aplicación
		/// </summary>
		public const string UrlÚltimaVersión = "http://www.comunidad.example/pokelab/ultimaversion";

		public const string UrlImágenes = "http://www.mediafire.com/?ejemplo";

		public const string UrlActualizador = "http://www.comunidad.example/pokelab/Actualizador pokelab.exe";

		public const string UrlDescargaActualización = "http://www.comunidad.example/pokelab/pokelab.exe";

		#endregion

		#region Propiedades

		#region Internas

		/// <summary>
		/// These language fields have no initializer, so a new instance, or a file that omits them,
		/// leaves each at the EnumIdiomas value 0.
		/// </summary>
		public EnumIdiomas IdiomaTipos;
		public EnumIdiomas IdiomaStats;
		public EnumIdiomas IdiomaNaturalezas;
		public EnumIdiomas IdiomaPokémonDescripciones;
		public EnumIdiomas IdiomaMovimientos;
		public EnumIdiomas IdiomaMovimientosDescripción;
		public EnumIdiomas IdiomaHabilidad;
		public EnumIdiomas IdiomaHabilidadDescripción;
		public EnumIdiomas IdiomaObjeto;
		public EnumIdiomas IdiomaObjetoDescripción;
		public EnumIdiomas IdiomaLocalización;

		#endregion

		#region Nominales
		
		public string Nombre = "Configuración";
		public string UrlServiciosPokéLABOnline = "http://sitio-oficial.example:59000";

		public bool OrdenAlfabéticoTipos = true;
		public bool OrdenAlfabéticoNaturalezas = true;
		public bool OrdenAlfabéticoLocalizaciones = true;

		public string UsuarioPokéLABOnline = "";
		public int SesiónPokéLABOnline = -1;

		public bool GuardarSesiónPokéLABOnline = true;
		public bool GuardarMensajesEnviados = true;
		public bool BuscarActualizaciones = true;

		public bool Animaciones;

		public int AvisoSumaIVs = 139;

		/// <summary>
		/// The default comes from MáximoTamañoPágina, so it starts at that cap of 30, while the
		/// other page sizes below use a literal 30.
		/// </summary>
		public int TamañoPáginaUsuarios = MáximoTamañoPágina;
		public int TamañoPáginaMensajes = 30;
		public int TamañoPáginaCajaPokémon = 30;

		public TipoImagenCajaPokémon TipoImagenCajaPokémon = TipoImagenCajaPokémon.FRONTAL;

		public bool PreguntarSobreescrituraCajaPokémon = true;

		#endregion

		#endregion
	}
}
