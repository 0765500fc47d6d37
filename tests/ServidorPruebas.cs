using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;

namespace PokéLAB.Tests
{
	/// <summary>
	/// Arranca el sustituto del servidor de PokéLAB Online (stubs/) en un puerto libre de 127.0.0.1, con el almacén
	/// de muestra recién cargado (o cambiado antes por <paramref name="cambiarAlmacén"/>), y apunta a él la
	/// configuración: dirección, usuario "rojo" y sesión 1234. Dispose lo para y devuelve esos ajustes a como estaban.
	/// </summary>
	public sealed class ServidorPruebas : IDisposable
	{
		private readonly Process _Proceso;
		private readonly string _Almacén;
		private readonly string _Url, _Usuario;
		private readonly int _Sesión;

		/// <param name="cambiarAlmacén">Cambios al almacén de muestra (stubs/almac_n.xml) antes de arrancar.</param>
		public ServidorPruebas(Action<XElement> cambiarAlmacén = null)
		{
			string exe = Ejecutable();
			if (cambiarAlmacén != null)
			{
				XElement almacén = XElement.Load(Path.Combine(Path.GetDirectoryName(exe), "almac_n.xml"));
				cambiarAlmacén(almacén);
				almacén.Save(_Almacén = Path.GetTempFileName());
			}
			TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
			libre.Start();
			int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
			libre.Stop();
			string argumentos = puerto + (_Almacén == null ? "" : " \"" + _Almacén + "\"");
			bool mono = Type.GetType("Mono.Runtime") != null;
			_Proceso = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + argumentos : argumentos)
				{ UseShellExecute = false, RedirectStandardOutput = true });
			// El sustituto escribe una línea cuando ya escucha.
			if (_Proceso.StandardOutput.ReadLine() == null)
				throw new InvalidOperationException("No arrancó " + exe);

			Configuración c = PropiedadesAplicación.Configuración;
			_Url = c.UrlServiciosPokéLABOnline;
			_Usuario = c.UsuarioPokéLABOnline;
			_Sesión = c.SesiónPokéLABOnline;
			c.UrlServiciosPokéLABOnline = "http://127.0.0.1:" + puerto;
			c.UsuarioPokéLABOnline = "rojo";
			c.SesiónPokéLABOnline = 1234;
		}

		/// <summary>Para el sustituto sin tocar la configuración: desde entonces el servicio no responde.</summary>
		public void Detener()
		{
			if (!_Proceso.HasExited)
				_Proceso.Kill();
			_Proceso.WaitForExit();
		}

		public void Dispose()
		{
			Detener();
			if (_Almacén != null)
				File.Delete(_Almacén);
			Configuración c = PropiedadesAplicación.Configuración;
			c.UrlServiciosPokéLABOnline = _Url;
			c.UsuarioPokéLABOnline = _Usuario;
			c.SesiónPokéLABOnline = _Sesión;
		}

		/// <summary>El ejecutable del sustituto más reciente bajo stubs/bin, buscando stubs/ hacia arriba desde las pruebas.</summary>
		private static string Ejecutable()
		{
			DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!File.Exists(Path.Combine(d.FullName, "stubs", "ServidorPok_LABOnline.csproj")))
				d = d.Parent;
			return new DirectoryInfo(Path.Combine(d.FullName, "stubs", "bin")).GetFiles("ServidorPokéLABOnline.exe", SearchOption.AllDirectories)
				.OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
		}
	}
}
