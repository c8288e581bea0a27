using Xunit;
public class SmokeTests { [Fact] public void Runs() { Assert.Equal(3UL, Brivetia.SiteTech.Utilities.BitMath.Or(new ulong[]{1,2})); } }
