// Stand-in for the car-controller package's UI class, which can't be had here: only the flag that
// its throttle control holds on while pressed.
public class RCCUIController {
 public static bool generate;
}
