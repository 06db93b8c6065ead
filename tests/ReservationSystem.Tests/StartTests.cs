/*
 * Runs Program.Main through reflection because it is a non-public static method. Answering No
 * writes the refusal to Settings.xml. Answering Yes on the next run opens the main window and
 * writes the acceptance.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace ReservationSystem.Tests
{
	public class StartTests : UiTest
	{
		private static readonly MethodInfo Main = typeof(FormReserve).Assembly
			.GetType("ReservationSystem.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

		[Fact]
		public void FirstStartAsksForTheLicenceAndKeepsTheAnswer()
		{
			bool opened = false;
			When<FormLicense>(f => Click(f, "btnNo"));
			// Returns after the refusal without showing a FormReserve, so no handler for one is
			// queued yet.
			Main.Invoke(null, null);
			Assert.Contains("<License>No</License>", File.ReadAllText("Settings.xml"));

			When<FormLicense>(f => Click(f, "btnYes"));
			When<FormReserve>(f => { opened = true; AnswerYes(); f.Close(); });
			Main.Invoke(null, null);
			Assert.True(opened);
			Assert.Contains("<License>Yes</License>", File.ReadAllText("Settings.xml"));
		}
	}
}
