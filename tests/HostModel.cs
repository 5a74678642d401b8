using System.IO;
using HostStandIn;
using Xunit;

/// <summary>
/// The tests that use the host stand-in, whose model is one for the process, run one at a time.
/// </summary>
[CollectionDefinition("Host", DisableParallelization = true)]
public class HostCollection
{
}

internal static class Model
{
	/// <summary>
	/// Opens a model file with these lines through the host's part, which makes it current.
	/// </summary>
	public static HostDocument Open(params string[] lines)
	{
		string path = Path.GetTempFileName();
		File.WriteAllLines(path, lines);
		try
		{
			return Host.OpenModel(path);
		}
		finally
		{
			File.Delete(path);
		}
	}
}
