/*
 * Tests EvilLogger. A message reaches each configured output whose mode list holds its mode, and
 * engine log messages are redirected only when the first Logger argument is true. Count reads the
 * captured output.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace SyderRetro.Tests {
	public class LoggerTests : Scene {
		/// <summary>
		/// Escaping makes the brackets in texts such as "[error]" match literally; Regex.Matches
		/// counts non-overlapping occurrences.
		/// </summary>
		int Count(string text){
			return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
		}

		[Fact]
		public void MessageReachesEachOutputThatAcceptsItsMode(){
			// There are three outputs: one taking error and info, one taking error only, one
			// taking data. The error reaches two of them, the default info message one, and the
			// warning none.
			Logger(false, new[] { LogMode.error, LogMode.info }, new[] { LogMode.error }, new[] { LogMode.data });
			EvilLogger.log("boom", LogMode.error);
			EvilLogger.log("hello");
			EvilLogger.log("warned", LogMode.warning);
			Assert.Equal(2, Count("[error] boom"));
			Assert.Equal(1, Count("[info] hello"));
			Assert.Equal(0, Count("warned"));
		}

		[Fact]
		public void EngineMessagesAreRedirectedWithTheMappedMode(){
			Logger(true, new[] { LogMode.info, LogMode.error, LogMode.debug, LogMode.warning });
			Trace.Log("loaded");
			Trace.LogError("failed");
			Assert.Equal(1, Count("[info] loaded"));
			Assert.Equal(1, Count("[error] failed"));
			// Assert maps to debug and Warning to warning. An Exception has its stack trace
			// written after the message, while an Error's trace is not written.
			EvilLogger.Self.HandleLog("asserted", "trace", LogType.Assert);
			EvilLogger.Self.HandleLog("careful", "trace", LogType.Warning);
			EvilLogger.Self.HandleLog("thrown", "at Game.Update()", LogType.Exception);
			EvilLogger.Self.HandleLog("plain", "at Hidden()", LogType.Error);
			Assert.Equal(1, Count("[debug] asserted\n"));
			Assert.Equal(1, Count("[warning] careful\n"));
			Assert.Equal(1, Count("[error] thrown\nat Game.Update()"));
			Assert.Equal(0, Count("Hidden"));
		}

		[Fact]
		public void WithoutRedirectionEngineMessagesStayInTheEngineLog(){
			Logger(false, new[] { LogMode.info });
			Trace.Log("quiet");
			Assert.Equal(0, Count("quiet"));
		}

		[Fact]
		public void SystemInfoIsLoggedWithThisMachinesFigures(){
			Logger(false, new[] { LogMode.info });
			EvilLogger.logSystemInfo();
			Assert.Contains("[info] Platform: " + SystemInfo.operatingSystem, output.ToString());
			// The memory figure must be a positive whole number with no leading zero; the
			// SystemInfo stub reports no shadow support, hence NO.
			Assert.Matches("Memory: [1-9][0-9]*\n", output.ToString());
			Assert.Contains("Shadows: NO", output.ToString());
		}

		[Fact]
		public void WithoutLoggerOrProfileMessagesAreDropped(){
			// Messages are dropped both with no logger at all and with a logger that has just been
			// added and given no profile.
			EvilLogger.log("nobody", LogMode.error);
			new GameObject("Logger").AddComponent<EvilLogger>();
			EvilLogger.log("no profile", LogMode.error);
			Assert.Equal("", output.ToString());
		}
	}
}
