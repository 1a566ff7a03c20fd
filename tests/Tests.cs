/*
 * End-to-end tests of the host: each Run starts Host.dll as its own dotnet process on a level,
 * types commands into it and checks the printed text, so every test starts from fresh state.
 * Entries of the returned array match commands by position, and drawn rectangles are in screen
 * pixels of the default 1024x768 screen unless a screen command changes it. Script fields are set
 * and read through the host's set and get commands.
 */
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
		// Host.dll must sit beside the test assembly; the level name is the host's only argument.
		var host = Process.Start(new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "Host.dll"), level }) { RedirectStandardInput = true, RedirectStandardOutput = true });
		host.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing stdin makes the host's ReadLine return null, so its loop ends and the process
		// exits.
		host.StandardInput.Close();
		var output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		Assert.Equal(0, host.ExitCode);
		// Index i holds the output of the i-th command; this holds only while no other printed
		// text contains "> ".
		return output.Split("> ");
	}

	[Fact]
	public void Menu_draws_and_its_buttons_open_the_pages_and_load_the_selection()
	{
		var r = Run("new_menu", "click 850 690", "click 650 690", "click 800 600");
		Assert.Contains("texture main at 0,0 1024x768", r[1]);
		Assert.Contains("texture title at 600,86 405x140", r[1]);
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=", r[1]);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=", r[2]);
		// The newlines fix the order: the activity indicator, then the level load, then the
		// interstitial.
		Assert.Contains("activity indicator started\nload level modeenjine seletion\ninterstitial shown", r[3]);
	}

	[Fact]
	public void Menu_canvas_stretches_to_the_screen()
	{
		// The click 1530,1130 lies inside the printed rect, which runs from 1520 to 2000 across
		// and from 1120 to 1302 down.
		var r = Run("new_menu", "screen 2048 1536", "click 1530 1130");
		Assert.Contains("button play at 1520,1120 480x182", r[1]);
		Assert.Contains("load level modeenjine seletion", r[2]);
	}

	[Fact]
	public void Pause_button_opens_the_panel_and_stops_time()
	{
		// Outputs: r[3] is the click, r[4] the wait, and r[5] to r[8] the four gets in order.
		var r = Run("gameplay", "set horn.horne true", "enter people station2", "click 960 40", "wait 1", "get counter.gameover", "get pause2.gamepause2", "get horn.horne", "get station2.ctwo");
		Assert.Contains("interstitial shown", r[3]);
		Assert.Contains("texture front at 232,94 561x581", r[3]);
		Assert.Contains("button resume at 380,380 253x95", r[3]);
		Assert.DoesNotContain("button stop", r[4]);
		// No move line over the 50 frames of wait 1 means the pedestrian stood still while paused.
		Assert.DoesNotContain("people at", r[4]);
		Assert.Contains("True", r[5]);
		Assert.Contains("True", r[6]);
		// Joining both outputs checks that neither horne nor ctwo is True.
		Assert.DoesNotContain("True", r[7] + r[8]);
	}

	[Fact]
	public void Pause_resume_runs_time_again_and_restores_its_flags()
	{
		var r = Run("gameplay", "click 960 40", "click 500 420", "wait 1", "get horn.horne", "get Acceleration.on", "get counter.gameover", "get pause2.gamepause2");
		Assert.DoesNotContain("texture front", r[3]);
		Assert.Contains("button stop", r[3]);
		// A move line shows the pedestrian walking again after resume.
		Assert.Contains("people at (1", r[3]);
		Assert.Contains("True", r[4]);
		Assert.Contains("True", r[5]);
		Assert.DoesNotContain("True", r[6] + r[7]);
	}

	[Fact]
	public void Pause_menu_and_restart_load_their_levels()
	{
		Assert.Contains("load level new_menu", Run("gameplay", "click 960 40", "click 500 270")[2]);
		// With currentlevel set, restart loads gameplay; left unset (GetInt gives 0), as in the
		// next line, it loads nothing.
		Assert.Contains("load level gameplay", Run("gameplay", "pref currentlevel 8", "click 960 40", "click 500 570")[3]);
		Assert.DoesNotContain("load level", Run("gameplay", "click 960 40", "click 500 570")[2]);
	}

	[Fact]
	public void Stop_line_fails_the_train_only()
	{
		// Output indices: r[3] is the train entering stop2, r[4] the wait, r[5] and r[6] the gets,
		// and r[8] the click.
		var r = Run("gameplay", "enter people stop2", "enter people station2", "enter train stop2", "wait 1", "get station2.ctwo", "get counter.gameover", "pref currentlevel 1", "click 500 570");
		Assert.DoesNotContain("missionfails", r[1]);
		Assert.Contains("Station is ahead", r[2]);
		Assert.DoesNotContain("Station is ahead", r[3]);
		Assert.Contains("texture missionfails at 232,94 561x581", r[3]);
		Assert.Contains("button menu at 400,440 220x75", r[3]);
		Assert.DoesNotContain("people at", r[4]);
		Assert.Contains("False", r[5]);
		Assert.Contains("True", r[6]);
		Assert.Contains("load level gameplay", r[8]);
		Assert.Contains("load level new_menu", Run("gameplay", "enter train stop2", "click 500 470")[2]);
	}

	[Fact]
	public void Failure_panel_shows_while_over2_is_set()
	{
		// r[5] is the restart click; r[6] comes from the reloaded level, whose objects are new
		// keys in the host's snapshot, so their moves are reported again.
		var r = Run("gameplay", "set overpop2.over2 true", "wait 1", "get pause2.gamepause2", "pref currentlevel 2", "click 500 570", "wait 1");
		Assert.Contains("texture missionfails at 232,94 561x581", r[1]);
		Assert.DoesNotContain("people at", r[2]);
		Assert.Contains("True", r[3]);
		Assert.Contains("load level gameplay", r[5]);
		Assert.Contains("people at (1", r[6]);
		Assert.Contains("load level new_menu", Run("gameplay", "set overpop2.over2 true", "click 500 470")[2]);
	}

	[Fact]
	public void Time_over_panel_shows_while_timeo_is_set()
	{
		var r = Run("gameplay", "set horn.timeo true", "wait 1", "get counter.gameover", "pref currentlevel 5", "click 500 570");
		Assert.Contains("texture missionfails at 232,94 561x581", r[1]);
		Assert.Contains("button restart at 400,550 220x75", r[1]);
		Assert.DoesNotContain("people at", r[2]);
		Assert.Contains("True", r[3]);
		Assert.Contains("load level gameplay", r[5]);
		Assert.Contains("load level new_menu", Run("gameplay", "set horn.timeo true", "click 500 470")[2]);
	}

	[Fact]
	public void Station_warning_goes_2_seconds_later_and_hides_the_popup()
	{
		// Waits of 1.5 s and then 1 s: the warning still shows at 1.5 s and is gone by 2.5 s.
		var r = Run("gameplay", "enter people popups2", "enter people station2", "wait 1.5", "wait 1");
		Assert.Contains("texture poup2", r[1]);
		Assert.DoesNotContain("poup2", r[2]);
		Assert.Contains("texture po at 0,400 256x128\nlabel \"Station is ahead. Stop the Train.\" at 420,300 100x100", r[2]);
		Assert.Contains("Station is ahead", r[3]);
		Assert.DoesNotContain("Station is ahead", r[4]);
	}

	[Fact]
	public void Station_popup_stays_while_time_is_stopped()
	{
		// The warning must outlast the 3 s waited while paused and be gone 3 s after resume.
		var r = Run("gameplay", "enter people stationpopup", "click 960 40", "wait 3", "click 500 420", "wait 3");
		Assert.Contains("Station is ahead", r[1]);
		Assert.Contains("Station is ahead", r[3]);
		Assert.DoesNotContain("Station is ahead", r[5]);
	}

	[Fact]
	public void Popup_draws_unless_over2_is_set()
	{
		var r = Run("gameplay", "enter people popups2", "set overpop2.over2 true");
		Assert.Contains("texture poup2 at 0,250 256x128", r[1]);
		Assert.DoesNotContain("poup2", r[2]);
	}

	[Fact]
	public void Station_stop_counts_the_train_at_1_metre_a_second_or_less()
	{
		// speed sets the train's z velocity in metres a second: 1 counts as stopped, and 5 does
		// not.
		var r = Run("gameplay", "speed 1", "enter train option", "get option.stop", "get option.aud", "exit train option", "get option.stop");
		Assert.Contains("True", r[3]);
		Assert.Contains("False", r[4]);
		Assert.Contains("False", r[6]);
		r = Run("gameplay", "speed 5", "enter train option", "get option.stop", "get option.aud");
		Assert.Contains("False", r[3]);
		Assert.Contains("True", r[4]);
	}

	[Fact]
	public void Thank_you_clip_plays_once()
	{
		var r = Run("gameplay", "enter train playclip", "wait 1");
		// Splitting on the text gives one more piece than there are occurrences.
		Assert.Equal(1, string.Concat(r).Split("sound thankfew").Length - 1);
	}

	[Fact]
	public void Speed_HUD_shows_km_h_until_gameover()
	{
		var r = Run("gameplay", "speed 10", "click 960 40");
		// 10 m/s times 3.6 is 36 km/h, as Drive_Wheel's int cast gives.
		Assert.Contains("texture speed at 30,20 202x67\ntexture speedBG at 30,100 202x67\nlabel \"36\" at 90,100 100x70", r[1]);
		Assert.Contains("texture speed at", r[2]);
		Assert.DoesNotContain("speedBG", r[2]);
	}

	[Fact]
	public void Lights_and_engine_name_follow_the_engine_ids()
	{
		var r = Run("gameplay", "set enjineselection.t_id 1", "get enjineselection.nonvisible", "get enjineselection.visible", "set enjineselection.m_id 2", "set enjineselection.t_id 2", "set enjineselection.t_id 3");
		Assert.Contains("label \"Tank Engine\" at 462,230 100x100", r[1]);
		Assert.DoesNotContain("lights active", r[1]);
		Assert.Contains("True", r[2]);
		Assert.Contains("False", r[3]);
		Assert.Contains("lights active False", r[4]);
		Assert.Contains("Steam Engine", r[5]);
		Assert.DoesNotContain("Engine", r[6]);
	}

	[Fact]
	public void Pedestrian_walks_and_turns_round_at_a_diba()
	{
		var r = Run("gameplay", "wait 1", "enter people diba", "wait 1");
		// 1.02 is 51 steps of 0.02: the level's first frame plus the 50 of wait 1.
		Assert.Contains("people at (1.02, 0, 0)", r[1]);
		Assert.Contains("Working", r[2]);
		Assert.Contains("people at (0", r[3]);
	}

	[Fact]
	public void Station_count_shows_while_guiboolc_and_the_train_sets_incb_at_the_finish()
	{
		var r = Run("gameplay", "set screencount.guiboolc true", "enter train finish", "get screencount.incb");
		// r[3] is the get after the train enters the finish.
		Assert.Contains("label \"1/2\" at 60,70 100x100", r[1]);
		Assert.Contains("True", r[3]);
	}

	[Fact]
	public void Failure_screen_shows_the_interstitial_requested_at_start_once()
	{
		// The interstitial is shown once: on the failure in r[1], and not again during the
		// following second.
		var r = Run("gameplay", "enter train stop2", "wait 1");
		Assert.Contains("interstitial shown", r[1]);
		Assert.DoesNotContain("interstitial shown", r[2]);
	}
}
