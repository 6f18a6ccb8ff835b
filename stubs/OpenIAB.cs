// Stand-in for the OpenIAB billing store: unpaid unless a test sets paid.
public static class OpenIAB {
	public static bool paid;

	public static bool purchaseProduct (string sku) => paid;
}
