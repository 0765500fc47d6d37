using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PokéLAB
{
	/// <summary>
	/// Static holder for application constants and the one loaded Configuración instance shared by
	/// the whole program.
	/// </summary>
	public class PropiedadesAplicación
	{
		/// <summary>
		/// Número de idiomas posibles en la aplicación
		/// </summary>
		public const byte NumIdiomas = 2;

		/// <summary>
		/// Versión numérica de la aplicación
		/// </summary>
		public const int Versión = 2;

		/// <summary>
		/// Versión alfanumérica de la aplicación
		/// </summary>
		public const string VersiónString = "2.08";

		/// <summary>
		/// Título de la aplicación
		/// </summary>
		public const string Título = "PokéLAB";

		/// <summary>
		/// Autor del programa
		/// </summary>
		public const string Autor = "Autor de Ejemplo";

		/// <summary>
		/// Correo electrónico del autor
		/// </summary>
		public const string CorreoAutor = "autor@correo.example";

		/// <summary>
		/// Usuario de Twitter
		/// </summary>
		public const string Twitter = "http://twitter.com/usuario_ejemplo";

		/// <summary>
		/// Subforo de la aplicación
		/// </summary>
		public const string UrlForo = "http://www.comunidad.example/foros/index.php?topic=26420.0";

		/// <summary>
		/// Página de Google+ del Proyecto
		/// </summary>
		public const string UrlGooglePlus = "https://plus.google.com/u/0/000000000000000000000";

		/// <summary>
		/// Página web oficial del Proyecto
		/// </summary>
		public const string UrlPáginaOficial = "http://sitio-oficial.example";

		/// <summary>
		/// Página web oficial de la aplicación
		/// </summary>
		public const string UrlPáginaOficialDescargas = "http://sitio-oficial.example/Aplicación/Descargas.aspx";

		public static string DirectorioAplicación
		{
			// Resolved from the executable's path rather than the working directory, so the
			// settings file is found beside the program however it was launched.
			get { return Path.GetDirectoryName(Application.ExecutablePath); }
		}

		public static string FicheroConfiguración
		{
			get { return DirectorioAplicación + "\\pokélab.configuración.xml"; }
		}

		/// <summary>
		/// Never throws: returns null on success or the caught exception. On failure Configuración
		/// keeps its previous value, which at start-up is the defaults.
		/// </summary>
		public static Exception CargarConfiguración()
		{
			try
			{
				XmlSerializer Serializador = new XmlSerializer(typeof(Configuración));

				// FileMode.Open fails when the file does not exist yet; that exception is returned
				// like any other.
				using (FileStream FLS = new FileStream(FicheroConfiguración, FileMode.Open))
				{
					Configuración = (Configuración)Serializador.Deserialize(FLS);
				}
				return null;
			}
			catch (Exception e)
			{
				return e;
			}
		}

		public static Exception GuardarConfiguración()
		{
			try
			{
				XmlSerializer Serializador = new XmlSerializer(typeof(Configuración));

				// FileMode.Create overwrites any existing file from the start.
				using (FileStream FLS = new FileStream(FicheroConfiguración, FileMode.Create))
				{
					Serializador.Serialize(FLS, Configuración);
				}
				return null;
			}
			catch (Exception e)
			{
				return e;
			}
		}

		/// <summary>
		/// CargarConfiguración replaces this whole instance, so a reference copied out earlier
		/// keeps the old values.
		/// </summary>
		public static Configuración Configuración = new Configuración();
	}
}
