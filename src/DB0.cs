/*
 * Asset database that picks an AssetMain by id, index, relative step or at random, remembering the
 * last pick in curSelection so GetByOrder steps from it.
 */
using System;
using UnityEngine;

[Serializable]
public class DB0 : ScriptableObject
{
    #region Variables

    public AssetMain[] assets;

    private int curSelection;

    #endregion
    #region Original Methods

    public AssetMain GetByID(byte id)
    {
        if (assets != null)
        {
            // Id 255 sets -1, which GetByIndex turns into a random pick.
            if (id == 255)
            {
                curSelection = -1;
            }
            else if (assets.Length > 0)
            {
                curSelection = -1;

                try
                {
                    curSelection = assets.FindIndex(delegate(AssetMain asset)
                    {
                        return asset.id == id;
                    });
                }
                catch (Exception ex)
                {
                    Debug.Log(ex);
                }

                // An id with no match, or a search that threw, falls back to the first asset.
                if (curSelection == -1)
                {
                    curSelection = 0;
                }
            }
            else
            {
                curSelection = 0;
            }
        }

        return GetByIndex(curSelection);
    }

    // Selection by index value
    public AssetMain GetByIndex(int index)
    {
        if (index == -1)
        {
            // Unity's integer Random.Range excludes its upper bound, so the result is a valid
            // index when the array is not empty.
            index = UnityEngine.Random.Range(0, assets.Length);
        }

        curSelection = index;
        return assets.Get(curSelection);
    }

    // Selection by previous / next order value
    public AssetMain GetByOrder(int value)
    {
        curSelection += value;

        // Wraps only when the step lands exactly one past either end: with 5 assets, 4+1 becomes 0
        // and 0-1 becomes 4.
        if (curSelection == assets.Length)
        {
            curSelection =  0;
        }
        else if (curSelection == -1)
        {
            curSelection = assets.Length - 1;
        }

        return assets.Get(curSelection);
    }

    // Random selection
    public AssetMain GetRandom()
    {
        curSelection = UnityEngine.Random.Range(0,assets.Length);
        return assets.Get(curSelection);
    }
    #endregion
}
