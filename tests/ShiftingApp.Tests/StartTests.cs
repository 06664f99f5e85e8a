using Xunit;

namespace ShiftingApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunShowsTheSplashThenTheNameScreen()
        {
            var app = new AppRun();
            Assert.StartsWith("== LoginPage", app.Screen);

            app.Run("wait 1200");
            Assert.StartsWith("== CreateUsername", app.Screen);
            Assert.Contains("What is your name?", app.Screen);
        }
    }
}
