/// <summary>
/// One store product: the game's own id for it (vehicle, map, coin pack or bonus item), its store id
/// and the name shown to the player.
/// </summary>
public class PurchaseInfo
{
	public int item;
	public string purchaseID;
	public string itemName;

	public PurchaseInfo(int item, string purchaseID, string itemName)
	{
		this.item = item;
		this.purchaseID = purchaseID;
		this.itemName = itemName;
	}
}
