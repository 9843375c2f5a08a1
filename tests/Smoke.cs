using Xunit;

namespace Tests
{
	public class Smoke : Play
	{
		[Fact]
		public void MenuShows() { Assert.Contains("[1] Store", Start()); }
	}
}
