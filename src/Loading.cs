/// <summary>
/// A screen whose setMapLblVis shows or hides its "MapLbl" child.
/// </summary>
public class Loading : GUIScreen
{
	public void setMapLblVis(bool vis)
	{
		transform.Find("MapLbl").gameObject.SetActive(vis);
	}
}
