using UnityEngine;

public class ColorButton : MonoBehaviour
{	
	public UISprite sprite;
	int price;
	public GameObject priceObj;
	public UILabel priceLabel;
	/// <summary>
	/// Index into the current car save's paints array, also sent to the garage UI on selection.
	/// </summary>
	byte assetId;

	public void SetButton(byte id,Color color)
	{		
		assetId=id;
		sprite.color=color;
	}

	public void SetPrice(int value)
	{		
		price=value;
		priceLabel.text="$"+price;
		// Starts as not owned so a nonzero price shows; UpdateButton later applies the saved
		// state.
		SetOwned(false);
	}

	void SetOwned(bool value)
	{						
		// A free paint never shows a price; otherwise the price shows only while unowned.
		if(price==0)
			priceObj.SetActive(false);
		else
			priceObj.SetActive(!value);
	}

	void SetSelect()
	{				
	}
	
	public void Select()
	{		
		Singleton<MnGarageUI>.ins.SelectColor(assetId);
		SetSelect();
	}

	public void UpdateButton()
	{					
		SetOwned(ArrayEx.Get<bool>(Singleton<MnAssets>.ins.currentCarSave.paints, assetId));
	}
}
