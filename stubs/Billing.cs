// Stand-in for the store's billing service: nothing was ever bought.
public static class Billing {
  public static bool RestorePurchases () => false;
}
