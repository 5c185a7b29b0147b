/*
 * Builds map-object definitions and the data around them. crU works out render flip flags and a
 * default collision prefab from the base type, subtype and collision type. It hands these to
 * DBMapObject.cr to fill the passed data, then adds breakable audio and pathfinding-collision
 * settings. getAssociatedCraftWindow maps a crafting-station base type to its crafting-window
 * module and skill. makeTilesets walks the first 600 map-object ids and draws each one's first
 * sprite into a grid image over a colour-coded background, then writes that image and a one-row
 * colour key to PNG files.
 */
using System.IO;
using UnityEngine;

public partial class DBMapObjectTQ: DBMapObject
{
    /// <summary>
    /// Fills dataIn in place and returns the same object. Flags and prefab are derived first
    /// because DBMapObject.cr consumes them, and the audio and collision fields are written after
    /// cr has run.
    /// </summary>
    public static cMapObjectData crU
    (
        ref cMapObjectData dataIn, 
        string userVisibleNameIn, 
        string spriteNameIn, 
        byte flipTypeIn,
        int baseTypeIn, 
        int renderTypeIn, 
        byte collisionTypeIn = 0,
        float lightIn = 0, 
        int visibleBlockType = 0,
        GameObject uniquePrefabIn = null, 
        string uniquePrefab_SkinNameIn = null,
        float spriteOffsetZIn = 0,
        float placementOffsetWhenLoadX = 0,
        float placementOffsetWhenLoadY = 0,
        int subTypeIn = 0,
        cSpineHelper_TrackAnimContainer spineAnim_OnInit = null
    )
    {
        // Set only for the base types listed below. Besides the flip, this flag picks between the
        // two no-collision prefabs when collision type is 0.
        bool render_FlipXFor180 = false;
        switch (baseTypeIn)
        {
            case 1: render_FlipXFor180 = true; break;
            case 3: render_FlipXFor180 = true; break;
            case 6: render_FlipXFor180 = true; break;
            case 7: render_FlipXFor180 = true; break;
            case 10: render_FlipXFor180 = true; break;
            case 18: render_FlipXFor180 = true; break;
            case 19: render_FlipXFor180 = true; break;
            case 22: render_FlipXFor180 = true; break;
            case 34: render_FlipXFor180 = true; break;
            case 23: render_FlipXFor180 = true; break;
            case 43: render_FlipXFor180 = true; break;
            case 27: render_FlipXFor180 = true; break;
            case 35: render_FlipXFor180 = true; break;
            case 36: render_FlipXFor180 = true; break;
            case 28: render_FlipXFor180 = true; break;
            case 37: render_FlipXFor180 = true; break;
            case 38: render_FlipXFor180 = true; break;
            case 39: render_FlipXFor180 = true; break;
            case 40: render_FlipXFor180 = true; break;
            case 41: render_FlipXFor180 = true; break;
            case 42: render_FlipXFor180 = true; break;
            case 45: render_FlipXFor180 = true; break;
            case 46: render_FlipXFor180 = true; break;
            case 47: render_FlipXFor180 = true; break;
        }
        bool render_FlipXForRotationAngles = false;
        switch (baseTypeIn)
        {
            case 3: render_FlipXForRotationAngles = true; break;
            case 6: render_FlipXForRotationAngles = true; break;
            case 10: render_FlipXForRotationAngles = true; break;
            case 18: render_FlipXForRotationAngles = true; break;
            case 19: render_FlipXForRotationAngles = true; break;
            case 21: render_FlipXForRotationAngles = true; break;
            case 22: render_FlipXForRotationAngles = true; break;
            case 23: render_FlipXForRotationAngles = true; break;
            case 43: render_FlipXForRotationAngles = true; break;
            case 24: render_FlipXForRotationAngles = true; break;
            case 25: render_FlipXForRotationAngles = true; break;
            case 27: render_FlipXForRotationAngles = true; break;
        }
        // The subtype can only turn the rotation-angle flag on, never off, so a listed base type
        // keeps it whatever the subtype.
        switch (subTypeIn)
        {
            case 11: render_FlipXForRotationAngles = true; break; 
            case 12: render_FlipXForRotationAngles = true; break; 
            case 13: render_FlipXForRotationAngles = true; break; 
            case 15: render_FlipXForRotationAngles = true; break; 
            case 16: render_FlipXForRotationAngles = true; break; 
            case 17: render_FlipXForRotationAngles = true; break; 
            case 18: render_FlipXForRotationAngles = true; break; 
            case 19: render_FlipXForRotationAngles = true; break; 
        }

        // Base types 8 and 9 always use the breakable prefab, even when a unique prefab is passed
        // in.
        if (baseTypeIn == 8 || baseTypeIn == 9)
        {
            uniquePrefabIn = prefab_MapObject_Breakable;
        }

        // A default prefab is chosen only when none was given: box variants for collision types
        // 5–8 and circle variants for 1–4. Any other collision type leaves the prefab null when it
        // is passed to cr.
        if (uniquePrefabIn == null)
        {
            switch (collisionTypeIn)
            {
                case 0: uniquePrefabIn = render_FlipXFor180 ? prefab_MapObject_NoCollision_HasInteraction : prefab_MapObject_NoCollision_OrInteraction; break;
                case 5: uniquePrefabIn = prefab_MapObject_Box_100; break;
                case 6: uniquePrefabIn = prefab_MapObject_Box_90; break;
                case 7: uniquePrefabIn = prefab_MapObject_Box_70; break;
                case 8: uniquePrefabIn = prefab_MapObject_Box_50; break;
                case 1: uniquePrefabIn = prefab_MapObject_Circle_100; break;
                case 2: uniquePrefabIn = prefab_MapObject_Circle_90; break;
                case 3: uniquePrefabIn = prefab_MapObject_Circle_70; break;
                case 4: uniquePrefabIn = prefab_MapObject_Circle_50; break;
            }
        }

        // renderTypeIn is reduced to a bool: only render type 1 counts as true.
        DBMapObject.cr(ref dataIn, null, baseTypeIn, spriteNameIn, uniquePrefabIn, render_FlipXFor180, render_FlipXForRotationAngles, renderTypeIn == 1, null, lightIn, spriteOffsetZIn, visibleBlockType, subTypeIn: subTypeIn, uniquePrefabSkinNameIn: uniquePrefab_SkinNameIn, userVisibleName: userVisibleNameIn, placementOffsetWhenLoadX: placementOffsetWhenLoadX, placementOffsetWhenLoadY: placementOffsetWhenLoadY, spineAnim_OnInitIn: spineAnim_OnInit, flipTypeIn: flipTypeIn);
        
        // Only base type 8 gets the breakable audio, although type 9 also uses the breakable
        // prefab.
        if (baseTypeIn == 8)
        {
            dataIn.mAudioCollection = mAudioCollection_Breakable;
        }

        if (collisionTypeIn != 0)
        {
            // The wide-left collision prefab marks 2 tiles across as blocked for pathfinding;
            // every other prefab marks 1.
            dataIn.mCollision_NumberOfTilesToSetAsPathFindingCollision_X = (uniquePrefabIn == prefab_MapObject_WideCollisionL) ? 2 : 1;
            // True for base type 10 or for anything using the breakable prefab, which includes
            // every base type 8 or 9 object with non-zero collision.
            dataIn.mCollision_DoesChangeVaryingOnState = (baseTypeIn == 10 || uniquePrefabIn == prefab_MapObject_Breakable);
        }
        return dataIn;
    }

    /// <summary>
    /// Sets refSkillData to the crafting skill that matches the object's station base type, and
    /// returns the window's module for that station.
    /// </summary>
    public static cWindow_CraftingModule getAssociatedCraftWindow(cWindow_Crafting w, cMapObjectData moIn, ref cSkillData refSkillData)
    {
        switch (moIn.mBaseType)
        {
            case DBMapObject.BASETYPE_COOKER: refSkillData = DBSkillTQ.rCraft_Cooking; return w.mModule_Cooking;
            case DBMapObject.BASETYPE_ALCHEMYBENCH: refSkillData = DBSkillTQ.rCraft_Alchemy; return w.mModule_Alchemy;
            case DBMapObject.BASETYPE_SMELTING: refSkillData = DBSkillTQ.rCraft_Smelting; return w.mModule_Smelting;
            case DBMapObject.BASETYPE_WEAPONSMITH: refSkillData = DBSkillTQ.rCraft_WeaponSmith; return w.mModule_WeaponSmith;
            case DBMapObject.BASETYPE_ARMOURSMITH: refSkillData = DBSkillTQ.rCraft_ArmourSmith; return w.mModule_ArmourSmith;
            case DBMapObject.BASETYPE_JEWELCRAFT: refSkillData = DBSkillTQ.rCraft_JewelSmith; return w.mModule_JewelCraft;
            case DBMapObject.BASETYPE_MAGICWEAVING: refSkillData = DBSkillTQ.rCraft_MagicWeaving; return w.mModule_MagicWeaving;
        }
        // For any other base type the result is null and refSkillData is left as the caller passed
        // it.
        return null;
    }

    public static void makeTilesets()
    {
        // 20 columns by 30 rows gives 600 cells, one per map-object id from 0 to 599.
        int tilesetWidth = 20;
        int tilesetHeight = 30;

        int tileWidth = 24;
        int tileHeight = 24;

        int brushSizeXTilesOver1 = 38;
        int brushSizeYTilesOver1 = 5;

        // Each cell is 24 + 38 = 62 pixels wide and 24 + 5 = 29 pixels high, so the sheet is 1240
        // by 870 pixels.
        int numOfTilesWide = tileWidth + brushSizeXTilesOver1;
        int numOfTilesRisingHeight = tileHeight + brushSizeYTilesOver1;

        int numOfTilesHigh = numOfTilesRisingHeight * tilesetHeight;

        Texture2D texture = new Texture2D(numOfTilesWide * tilesetWidth, numOfTilesHigh, TextureFormat.ARGB32, false);
        // One pixel per object id in a 1000-pixel row, so the 600 ids used all fit.
        Texture2D texture_Key = new Texture2D(1000, 1, TextureFormat.ARGB32, false);
        int counter = 0;
        cMapObjectData cur = null;
        for (int sheetX = 0; sheetX < tilesetWidth; sheetX++)
        {
            // Rows are the inner loop, so ids run down a column first: id 30 is the top cell of
            // the second column.
            for (int sheetY = 0; sheetY < tilesetHeight; sheetY++)
            {
                cur = DBMapObject.get(counter);

                if(cur.mSpriteData != null)
                { 
                    Sprite next = cur.mSpriteData[0];
                    // At most 24 rows of the sprite are copied.
                    int tileUsedHeight = Mathf.Min(tileHeight, (int)next.textureRect.height);

                    int tileu = (sheetX * numOfTilesWide);
                    // Unity texture rows count up from the bottom, so row 0 starts at the top edge
                    // (870) and each row moves down 29 pixels.
                    int tilev = numOfTilesHigh - (sheetY * numOfTilesRisingHeight);

                    int baseIntensity = 100;
                    int intensityDelta = 255 - baseIntensity;
                    Color pixelCol = new Color(baseIntensity / 255f, baseIntensity / 255f, baseIntensity / 255f, 1f);
                    // The background colour encodes the id. For id 40, indexCounter is 200, so r
                    // is 100 + 200 % 155 = 145, g is 100 + 200 / 155 = 101, and b is 100 + 0 =
                    // 100, each then divided by 255.
                    int indexCounter = counter * 5;

                    pixelCol.r = (baseIntensity + (indexCounter % intensityDelta));
                    pixelCol.g = (baseIntensity + (indexCounter / intensityDelta));
                    pixelCol.b = (baseIntensity + ((indexCounter / intensityDelta) / intensityDelta));
                    pixelCol.r /= 255;
                    pixelCol.g /= 255;
                    pixelCol.b /= 255;

                    // Fills 61 by 28 pixels, from row tilev-1 down to tilev-28. The cell's last
                    // column and its bottom row are left unfilled.
                    for (int xx = 0; xx < (numOfTilesWide - 1); xx++)
                    {
                        for (int yy = 0; yy < (numOfTilesRisingHeight - 1); yy++)
                        {
                            texture.SetPixel(tileu + xx, tilev - numOfTilesRisingHeight + (numOfTilesRisingHeight - 1) - yy, pixelCol);
                        }
                    }

                    // Copies the bottom tileUsedHeight rows of the sprite's rectangle from its
                    // source texture. The sprite's top sits at the cell's top edge.
                    texture.SetPixels(tileu, tilev - tileUsedHeight, (int)next.textureRect.width, tileUsedHeight, next.texture.GetPixels((int)next.textureRect.x, (int)next.textureRect.y, (int)next.textureRect.width, tileUsedHeight));
                    
                    // The key pixel at x = id holds the same colour as that object's cell
                    // background, so the key image can map a cell colour back to an id.
                    texture_Key.SetPixel(counter, 0, pixelCol);
                }
                else
                {
                    // Black marks an id with no sprite data; its cell in the sheet is left
                    // untouched.
                    texture_Key.SetPixel(counter, 0, Color.black);
                }
                counter++;
            }
        }

        // Apply is called before the texture is encoded, and the texture is destroyed once its PNG
        // bytes have been written.
        texture.Apply();
        File.WriteAllBytes(@"C:\Dropbox\_9thDawnIII\DevFiles\MapDev\tilesets\mapObjectTest.png", texture.EncodeToPNG());
        Object.Destroy(texture);

        texture_Key.Apply();
        File.WriteAllBytes(@"C:\Dropbox\_9thDawnIII\DevFiles\MapDev\tilesets\mapObjectTest_Key.png", texture_Key.EncodeToPNG());
        Object.Destroy(texture_Key);
    }
}
