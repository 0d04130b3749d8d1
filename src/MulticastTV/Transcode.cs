/*
 * Runs a separate libVLC instance that reads an input, optionally re-encodes its video and/or
 * audio, and writes the result to a file while a RemuxForm shows the progress. start turns the
 * form's choices into libVLC options and a :sout chain, loads the media into a player that draws
 * into the form's picture box, subscribes to position and state events, starts playback and greys
 * out the form's checkbox and button. The event handlers run on libVLC's threads and pass their
 * form updates through Invoke or BeginInvoke. stop unhooks the handlers and halts playback, and
 * clean disposes the player and the instance and nulls both.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using MulticastTV;

namespace MulticastTV
{
	class Transcode
	{
		public delegate void delegateEnableDisableControlls();
		public delegate void delegateUpdateProgressBar(int percent);

		/// <summary>
		/// Keeps the form whose picture box, progress bar, checkbox and button this object drives.
		/// </summary>
		public Transcode(RemuxForm parent)
		{
			rf = parent;
		}
		/// <summary>
		/// Created in start, then released and set to null in clean.
		/// </summary>
		VideoLan.VideoLanClient vlc_trans = null;
		VideoLan.VlcMediaPlayer player_trans = null;
		RemuxForm rf = null;

		/// <summary>
		/// vbrate and abrate are inserted as written into vb= and ab=. When duplicate is true, the
		/// stream is also sent to the display, which is the form's picture box.
		/// </summary>
		public void start
			(
				string input, string output, string mux, string vcodec, string acodec, string vbrate, string abrate,
				string pluginpath, bool duplicate
			)
		{
			// Only flv and avi are routed through the ffmpeg muxer; any other value is used as the
			// mux name unchanged.
			if (mux == "flv")
			{
				mux = "ffmpeg{mux=flv}";
			}
			else if (mux == "avi")
			{
				mux = "ffmpeg{mux=avi}";
			}

			// A codec of orig becomes empty, and an empty codec selects a chain below that does
			// not re-encode that track.
			if (vcodec == "orig")
			{
				vcodec = "";
			}
			if (acodec == "orig")
			{
				acodec = "";
			}

			string[] opts;

			string dup = "";
			if (duplicate == true)
			{
				dup = "dst=display,";
			}
			else
			{
				dup = "";
			}

			// The default is 44100 Hz. The ac3 and mp2a encoders get 48000 Hz, so acodec=mp2a
			// gives samplerate=48000.
			string samplerate = "samplerate=44100";
			if (acodec == "ac3" || acodec == "mp2a")
			{
				samplerate = "samplerate=48000";
			}

			// When the setting is off, an empty string stays in opts as one of the arguments.
			string force_deinterlace = "";
			if (MulticastTV.Properties.Settings.Default.TranscodeDeinterlace)
			{
				force_deinterlace = "--sout-deinterlace=1";
			}

			string sout_opts = "";
			opts = new string[] {
                                "--ignore-config",
								"--dummy-quiet",
								"--sout-transcode-high-priority",
								"--no-sout-display-audio",
                                "--no-high-priority",
                                "--sout-deinterlace-mode="+MulticastTV.Properties.Settings.Default.VideoDeinterlaceMethodV1,
								force_deinterlace
                                };
			// --dummy-quiet and --no-high-priority exist only in libVLC's Windows builds; elsewhere libvlc_new refuses them.
			if (Environment.OSVersion.Platform == PlatformID.Unix) opts = Array.FindAll(opts, o => o != "--dummy-quiet" && o != "--no-high-priority");

			// Four chains depending on which tracks are re-encoded; with neither, the stream is
			// only remuxed into the new container. The output path is quoted once for all four, so a comma stays in it.
			output = "\"" + output + "\"";
			// For example, vcodec mp4v, vb 800, acodec mp4a, ab 128, mux mp4, output out.mp4 and
			// duplicate false give
			// :sout=#transcode{vcodec=mp4v,vb=800,acodec=mp4a,ab=128,scale=1,deinterlace,audio-sync,samplerate=44100}:duplicate{dst=standard{access=file,mux=mp4,dst="out.mp4"}}.
			if (acodec.Length > 0 && vcodec.Length > 0)
			{
				sout_opts = ":sout=#transcode{vcodec=" + vcodec + ",vb=" + vbrate
							+ ",acodec=" + acodec + ",ab=" + abrate + ",scale=1,deinterlace,audio-sync,"
							+ samplerate + "}"
							+ ":duplicate{dst=standard{access=file,mux=" + mux + ",dst=" + output + "}" + dup + "}";
			}
			else if (acodec.Length == 0 && vcodec.Length > 0)
			{
				// Video only: the transcode block has no acodec, so the audio track is not
				// re-encoded.
				sout_opts = ":sout=#transcode{vcodec=" + vcodec + ",vb=" + vbrate
							+ ",scale=1,deinterlace,"
							+ samplerate + "}"
							+ ":duplicate{dst=standard{access=file,mux=" + mux + ",dst=" + output + "}" + dup + "}";
			}
			else if (acodec.Length > 0 && vcodec.Length == 0)
			{
				sout_opts = ":sout=#transcode{acodec=" + acodec + ",ab=" + abrate + ","
							+ samplerate + "}"
							+ ":duplicate{dst=standard{access=file,mux=" + mux + ",dst=" + output + "}" + dup + "}";
			}
			else
			{
				// With neither codec set there is no transcode module, and the stream is only
				// written into the chosen container.
				sout_opts = ":sout=#duplicate{dst=standard{access=file,mux=" + mux + ",dst=" + output + "}" + dup + "}";
			}

			vlc_trans = new VideoLan.VideoLanClient(pluginpath, opts);

			// Any video output goes to the form's picture box.
			player_trans = vlc_trans.NewMediaPlayer(rf.pictureBox1.Handle);
			// The input path and the sout option are both passed as UTF-8 bytes.
			VideoLan.VlcMedia input_vlc = vlc_trans.NewMedia(System.Text.Encoding.UTF8.GetBytes(input));
			input_vlc.AddOption(System.Text.Encoding.UTF8.GetBytes(sout_opts));
			player_trans.Load(input_vlc);

			// The handlers are attached before Play, so events from the start of playback reach
			// them.
			player_trans.PositionChanged += new EventHandler<VideoLan.PositionChangedEventArgs>(player_trans_PositionChanged);
			player_trans.StateChanged += new EventHandler<VideoLan.StateChangedEventArgs>(player_trans_StateChanged);
			input_vlc.Dispose();
			player_trans.Play();

			// Invoke runs greyControlls on the form's thread and waits for it, so the controls are
			// disabled before start returns.
			rf.checkBox7.Invoke(new delegateEnableDisableControlls(greyControlls));
			rf.button1.Invoke(new delegateEnableDisableControlls(greyControlls));

		}
		/// <summary>
		/// Does nothing if start has not run or clean has already nulled the player. Stop is
		/// skipped when the state is already Stopped.
		/// </summary>
		public void stop()
		{

			if (player_trans != null)
			{
				// A new delegate with the same target and method compares equal, so this removes
				// the handler added in start.
				player_trans.PositionChanged -= new EventHandler<VideoLan.PositionChangedEventArgs>(player_trans_PositionChanged);
				player_trans.StateChanged -= new EventHandler<VideoLan.StateChangedEventArgs>(player_trans_StateChanged);

				if (player_trans.State != VideoLan.VlcMediaState.Stopped)
				{
					player_trans.Stop();
				}
			}
		}
		/// <summary>
		/// Releases the player and the libVLC instance and drops the references.
		/// </summary>
		public void clean()
		{
			if (player_trans != null)
			{
				player_trans.Dispose();
				player_trans = null;
			}
			if (vlc_trans != null)
			{
				vlc_trans.Dispose();
				vlc_trans = null;
			}
		}

		/// <summary>
		/// Runs on the form's thread through Invoke or BeginInvoke. The callers cap percent at 100
		/// so it stays within the bar's range.
		/// </summary>
		public void updateProgressBar(int percent)
		{
			if (rf != null)
			{
				if (rf.Handle != null)
				{
					rf.progressBar1.Value = percent;
				}
			}
		}
		public void greyControlls()
		{
			if (rf != null)
			{
				if (rf.Handle != null)
				{
					rf.checkBox7.Enabled = false;
					rf.button1.Enabled = false;
				}
			}
		}
		public void ungreyControlls()
		{
			if (rf != null)
			{
				if (rf.Handle != null)
				{
					rf.button1.Enabled = true;
					rf.checkBox7.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Position is a fraction: 0.427 becomes 42.7, is truncated to 42 and is clamped to 0..100
		/// before it is marshalled to the form.
		/// </summary>
		void player_trans_PositionChanged(object sender, VideoLan.PositionChangedEventArgs e)
		{
			float pos = player_trans.Position * 100.0f;
			int per = (int)pos;
			if (per < 0)
			{
				per = 0;
			}
			rf.progressBar1.Invoke(new delegateUpdateProgressBar(updateProgressBar), Math.Min(per, 100));
		}
		void player_trans_StateChanged(object sender, VideoLan.StateChangedEventArgs e)
		{
			switch (e.NewState)
			{
				case VideoLan.VlcMediaState.Ended:
					if (rf != null)
					{
						// Stopping finishes the file (the mp4 muxer writes its index then). libVLC's stop waits for
						// the thread that raises this event, so it runs on the form's thread, before 100% shows.
						rf.BeginInvoke(new delegateEnableDisableControlls(player_trans.Stop));
						rf.progressBar1.BeginInvoke(new delegateUpdateProgressBar(updateProgressBar), 100);
						rf.checkBox7.BeginInvoke(new delegateEnableDisableControlls(ungreyControlls));
						rf.button1.BeginInvoke(new delegateEnableDisableControlls(ungreyControlls));
					}
					break;
				// An error only re-enables the controls; the progress bar keeps its last value.
				case VideoLan.VlcMediaState.Error:
					rf.checkBox7.Invoke(new delegateEnableDisableControlls(ungreyControlls));
					rf.button1.Invoke(new delegateEnableDisableControlls(ungreyControlls));
					break;
				// Progress is Time divided by Length, so 30 of 120 gives 25. A zero Length leaves
				// it at 0.
				case VideoLan.VlcMediaState.Playing:
					{
						long video_length = player_trans.Length;
						long video_current_position = player_trans.Time;
						int video_per = 0;
						if (video_length != 0)
						{
							video_per = (int)(((float)video_current_position / (float)video_length) * 100.0f);
						}
						rf.progressBar1.Invoke(new delegateUpdateProgressBar(updateProgressBar), Math.Min(video_per, 100));
					}
					break;
			}
		}
	}
}
