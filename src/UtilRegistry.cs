using System;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PokéLAB
{
	public delegate void UtilRegistryEventHandler(string mensaje);
	/// <summary>
	/// Works under HKEY_CLASSES_ROOT. Errors are passed to ErrorRegistry as messages, and the
	/// methods report them as false or "" instead of throwing.
	/// </summary>
	public class UtilRegistry
	{
		/// <summary>
		/// Nombre del Registry que representa PokéLAB
		/// </summary>
		public static string ClavePokéLAB = "PokéLAB";

		/// <summary>
		/// Comando al que asociar los mensajes enviados por los ficheros
		/// </summary>
		public static string Comando = "open";

		/// <summary>
		/// Receives the exception message. With no subscriber, failures show only through return
		/// values.
		/// </summary>
		public static event UtilRegistryEventHandler ErrorRegistry;

		/// <summary>
		/// Asocia una extensión con la aplicación PokéLAB
		/// </summary>
		/// <param name="ext">Extensión a asociar</param>
		/// <returns>Éxito o no</returns>
		public static bool AsociarExtensión(string ext)
		{
			// Points the association at wherever the executable currently runs from.
			return AsociarExtensión(ext, Application.ExecutablePath, ClavePokéLAB, Comando, "Ficheros pokémon.");
		}

		/// <summary>
		/// Asocia una extensión con una aplicación
		/// </summary>
		/// <param name="ext">Extensión a asociar</param>
		/// <param name="exe">Ruta del ejecutable</param>
		/// <param name="progId">Identificador del ejecutable</param>
		/// <param name="comando">Comando a ejecutar</param>
		/// <returns></returns>
		public static bool AsociarExtensión(string ext, string exe, string progId, string comando, string descripcion)
		{
			// Comprobar los parámetros
			if (string.IsNullOrEmpty(ext) || string.IsNullOrEmpty(exe) || string.IsNullOrEmpty(progId))
				return false;

			// An empty command falls back to "open".
			if (string.IsNullOrEmpty(comando))
				comando = "open";

			if (string.IsNullOrEmpty(descripcion))
				descripcion = ext + " Descripción de " + progId;

			// Cambiar la extensión a formato .XXX
			if (ext.IndexOf(".") == -1)
				ext = "." + ext;

			RegistryKey Base = null;
			RegistryKey BaseEjecución = null;
			try
			{
				// Comprobar si existe la extensión
				string FicheroId = GetProgId(ext);
				// For an unregistered extension this creates ".ext" pointing to progId, the progId
				// key with the description, and shell\comando\command. If the extension already
				// names a progId, that existing progId's command is written instead, and the
				// progId and description given here are not used.
				if (string.IsNullOrEmpty(FicheroId) || FicheroId.Length == 0)
				{
					// Si no existe, crear la extensión
					Base = Registry.ClassesRoot.CreateSubKey(ext);
					Base.SetValue("", progId);
					Base.Close();

					// Crear el progId
					Base = Registry.ClassesRoot.CreateSubKey(progId);
					Base.SetValue("", descripcion);

					FicheroId = @"shell\" + comando + @"\command";
					BaseEjecución = Base.CreateSubKey(FicheroId);
				}
				else
				{
					// Si la extensión ya existe, buscar la ruta
					Base = Registry.ClassesRoot.OpenSubKey(FicheroId, true);
					FicheroId = @"shell\" + comando + @"\command";

					BaseEjecución = Base.OpenSubKey(FicheroId, true);
					if (BaseEjecución == null)
						BaseEjecución = Base.CreateSubKey(FicheroId);
				}

				// Crear la clave correspondiente
				if (BaseEjecución != null)
				{
					// Both the executable and %1 are quoted so paths with spaces stay one
					// argument; Windows replaces %1 with the opened file's path.
					BaseEjecución.SetValue("", '"' + exe + '"' + " " + '"' + "%1" + '"');
					BaseEjecución.Close();
				}
			}
			catch (Exception e)
			{
				// Error
				if (ErrorRegistry != null)
					ErrorRegistry(e.Message);

				return false;
			}
			finally
			{
				// Cerrar la clave
				if (Base != null)
					Base.Close();
			}

			return true;
		}

		/// <summary>
		/// Asocia una extensión con una aplicación
		/// </summary>
		/// <param name="ext">Extensión a asociar</param>
		/// <param name="exe">Ruta del ejecutable</param>
		/// <param name="progId">Identificador del ejecutable</param>
		/// <returns></returns>
		public static bool AsociarExtensión(string ext, string exe, string progId)
		{
			return AsociarExtensión(ext, exe, progId, "open", "");
		}

		/// <summary>
		/// Asocia una extensión con una aplicación
		/// </summary>
		/// <param name="ext">Extensión a asociar</param>
		/// <param name="exe">Ruta del ejecutable</param>
		/// <param name="progId">Identificador del ejecutable</param>
		/// <param name="comando">Comando a ejecutar</param>
		/// <returns></returns>
		public static bool AsociarExtensión(string ext, string exe, string progId, string comando)
		{
			return AsociarExtensión(ext, exe, progId, comando, "");
		}

		/// <summary>
		/// Quita un comando asociado a las aperturas de extensiones
		/// </summary>
		/// <param name="ext">Extensión a tratar</param>
		/// <param name="comando">Comando a quitar</param>
		/// <returns></returns>
		public static bool QuitarComandoExtensión(string ext, string comando)
		{
			// No permitir eliminar el comando open
			if (string.IsNullOrEmpty(comando))
				return false;
			// Any command containing "open" in any case is refused, including names such as
			// "reopen".
			if (comando.ToLower().Contains("open"))
				return false;

			// Cambiar la extensión a formato .XXX
			if (ext.IndexOf(".") == -1)
				ext = "." + ext;

			// Obtener la identificación del fichero
			string FicheroId = GetProgId(ext);

			try
			{
				// Existe el identificador
				if (!string.IsNullOrEmpty(FicheroId) && FicheroId.Length > 0)
				{
					// Abrir la clave de ese identificador
					using (RegistryKey Base = Registry.ClassesRoot.OpenSubKey(FicheroId, true))
					{
						if (Base != null)
						{
							// Eliminar ese comando
							FicheroId = @"shell\" + comando;
							// This throws when shell\comando does not exist; the error is reported
							// and false is returned.
							Base.DeleteSubKeyTree(FicheroId);
							return true;
						}
					}
				}
			}
			catch (Exception e)
			{
				// Error
				if (ErrorRegistry != null)
					ErrorRegistry(e.Message);
			}
			return false;
		}

		/// <summary>
		/// Desasocia una extensión con la aplicación
		/// </summary>
		/// <param name="ext">Extensión a desasociar</param>
		/// <returns></returns>
		public static bool DesasociarExtensión(string ext)
		{
			// Cambiar la extensión a formato .XXX
			if (ext.IndexOf(".") == -1)
				ext = "." + ext;

			// Comprobar si existe la extensión
			string FicheroId = GetProgId(ext);

			try
			{
				// Está asociado
				if (!string.IsNullOrEmpty(FicheroId) && FicheroId.Length > 0)
				{
					// Eliminar de Windows el acceso a las extensiones con PokéLAB
					Registry.ClassesRoot.DeleteSubKeyTree(ext);
					// Removes whatever progId the extension names, not only ClavePokéLAB. The
					// extension key is deleted first, so if this step fails the extension is
					// already gone.
					Registry.ClassesRoot.DeleteSubKeyTree(FicheroId);
					return true;
				}
			}
			catch (Exception e)
			{
				// Error
				if (ErrorRegistry != null)
					ErrorRegistry(e.Message);
			}
			return false;
		}

		/// <summary>
		/// Comprueba si una extensión de fichero está asociada con una aplicación del sistema.
		/// </summary>
		/// <param name="ext"></param>
		public static bool Existe(string ext)
		{
			// Any dot anywhere counts, so "tar.gz" is left without a leading dot.
			if (ext.IndexOf(".") == -1)
				ext = "." + ext;
			string ProgId = GetProgId(ext);

			if (string.IsNullOrEmpty(ProgId)) return false;

			return ProgId.Length > 0;
		}

		/// <summary>
		/// Comprueba si una extensión de fichero está asociada con una aplicación del sistema.
		/// </summary>
		/// <param name="ext">Extensión a comprobar</param>
		/// <returns></returns>
		public static string GetProgId(string ext)
		{
			string resultado = "";

			try
			{
				using (RegistryKey clave = Registry.ClassesRoot.OpenSubKey(ext))
				{
					// La extensión existe dentro del Registry
					if (clave != null)
					{
						// A key with no default value makes GetValue return null, and ToString
						// then throws; the catch reports it and returns "".
						resultado = clave.GetValue("").ToString();
						clave.Close();
					}
				}
			}
			catch (Exception e)
			{
				if (ErrorRegistry != null)
					ErrorRegistry(e.Message);
				return "";
			}

			// Returns "" when the extension key does not exist.
			return resultado;
		}
	}
}
