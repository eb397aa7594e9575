/*
 * Each test passes a space-separated command to Program.Main, which clears the scene and builds a
 * fresh one, then compares the start or end of the final console line. Selection cases step
 * through vehicles with the left and right buttons against the cash given, and race cases vary how
 * many rivals wait ahead of the finish.
 */
using System;
using System.IO;
using Xunit;

// Runs the example as a user does and reads the line it prints last.
public class GameTests {
 static string Run(string args) {
  var output = new StringWriter();
  // Console.SetOut is process-wide and is not restored, so later output in the same process also
  // lands in this writer.
  Console.SetOut(output);
  Program.Main(args.Split(' '));
  // Trim drops the trailing newline, so the last element of the split is the final printed line
  // rather than an empty string.
  return output.ToString().Trim().Split('\n')[^1];
 }

 [Fact]
 public void SelectingAnUnlockedVehicleLoadsTheNextLevel() =>
  Assert.Equal("vehicle 2, locked False, price ' ', cash ' 500 $', level 2", Run("select 500 left select"));

 [Theory]
 [InlineData("select 499 left", "vehicle 2, locked True, price '500 $'")]
 [InlineData("select 799 left left select", "vehicle 3, locked True, price ' 800 $', cash ' 799 $', level 1")]
 [InlineData("select 800 left left", "vehicle 3, locked False")]
 [InlineData("select 1999 left left left", "vehicle 4, locked True, price ' 2000 $'")]
 [InlineData("select 2000 left left left left", "vehicle 4, locked False")]
 [InlineData("select 0 right", "vehicle 1")]
 public void VehiclesStayWithin1To4AndLockedBelowTheirPrice(string args, string shown) => Assert.StartsWith(shown, Run(args));

 [Fact]
 public void BackKeyLoadsThePreviousLevel() => Assert.EndsWith("level 0", Run("select 600 back"));

 [Fact]
 public void RivalsAheadSetThePlace() =>
  Assert.StartsWith("place '3rd', particles True, success True, failed False, frozen True", Run("race 2"));

 [Theory]
 [InlineData("race 0", "place '1st', particles True, success True")]
 [InlineData("race 3", "place '4th', particles True, success True")]
 [InlineData("race 4", "place '', particles False, success False, failed True, frozen True")]
 public void PlaceRunsTo4thThenFourRivalsAheadFail(string args, string shown) => Assert.StartsWith(shown, Run(args));

 [Fact]
 public void WaterSprayIsRemovedHalfASecondAfterItAppears() => Assert.EndsWith("sprays 10", Run("race 1"));
}
