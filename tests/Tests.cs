using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class Tests
{
	// Starts the host on a level, types the commands and returns what each printed, its own
	// line first; [0] is what came before the first command.
	static string[] Run(string level, params string[] commands)
	{
		var host = Process.Start(new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "Host.dll"), level }) { RedirectStandardInput = true, RedirectStandardOutput = true });
		host.StandardInput.Write(string.Join("\n", commands) + "\n");
		host.StandardInput.Close();
		var output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		Assert.Equal(0, host.ExitCode);
		return output.Split("> ");
	}

	[Fact]
	public void Pause_button_opens_the_panel_and_stops_time()
	{
		var r = Run("gameplay", "click 960 40", "wait 1");
		Assert.Contains("texture front at 232,94 561x581", r[1]);
		Assert.Contains("button resume at 380,380 253x95", r[1]);
		Assert.DoesNotContain("people at", r[2]);
	}
}
