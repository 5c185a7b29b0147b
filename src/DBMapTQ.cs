/*
 * Fills the map database. The constructor registers this object as the shared DBMap instance.
 * loadDatabase then sizes the shared array and creates entry 0 as the world map. It creates
 * entries 1 to 100 as dungeons using a black color at 0.8 alpha and dungeon music, then re-creates
 * entry 50 with overworld settings. Finally it sets full-map zoom values for entries 1 to 49 and
 * gives entry 48 its own difficulty settings.
 */
using UnityEngine;

public class DBMapTQ : DBMap
{
    //============================================================================================================
    public DBMapTQ() : base()
    {
        // The static instance is overwritten here, so the most recently constructed database
        // becomes the active one.
        DBMap.mInstance = this;
    }

    //============================================================================================================
    public override void loadDatabase()
    {
        // Sizing has to happen before any cr call, because the cr calls below fill slots up to
        // index 100.
        DBMap.setArraySize(cGameSettings.MAPPING_MAXMAPS);

        DBMap.cr(0, 0, new cColor(0f, 0f, 0f, 0f), 1, true, cAudioMusicTQ.mMusic_Overworld);  //misc random stuff

        // Index 0 is the entry created just above with overworld music, so it serves as the world
        // map.
        mWorldMapIndex = 0;

        //Set dungeon color
        float lAlpha = 0.8f;

        //Dungeons

        for (int i = 1; i < 101; i++)
        {
            // Every index from 1 through 100 gets the same dungeon setup: a 0.8 alpha color, 2 and
            // dungeon music.
            cr(i, 1, new cColor(0f, 0f, 0f, lAlpha), 2, false, cAudioMusicTQ.mMusic_Dungeon);
        }

        // This runs after the loop, so it replaces the dungeon entry at index 50 with a
        // transparent color and overworld music.
        cr(50, 0, new cColor(0f, 0f, 0f, 0f), 1, false, cAudioMusicTQ.mMusic_Overworld); //test zone

        // These zoom calls need the entries the loop created, so they must stay after it; entries
        // 50 to 100 get no zoom here.
        mData[1].setFullMapZoom(385, 653, 4.5f);
        mData[2].setFullMapZoom(323, 630, 4.0f);
        mData[3].setFullMapZoom(321, 681, 3.0f);
        mData[4].setFullMapZoom(325, 524, 3.0f);
        mData[5].setFullMapZoom(330, 532, 4.5f);
        mData[6].setFullMapZoom(379, 459, 3.5f);
        mData[7].setFullMapZoom(505, 618, 3.0f);
        mData[8].setFullMapZoom(526, 577, 3.0f);
        mData[9].setFullMapZoom(522, 487, 4.0f);
        mData[10].setFullMapZoom(529, 552, 4.0f);
        mData[11].setFullMapZoom(683, 483, 2.2f);
        mData[12].setFullMapZoom(724, 574, 3.0f);
        mData[13].setFullMapZoom(562, 642, 4.0f);
        mData[14].setFullMapZoom(519, 719, 4.5f);
        mData[15].setFullMapZoom(643, 575, 5.0f);
        mData[16].setFullMapZoom(518, 815, 5.0f);
        mData[17].setFullMapZoom(453, 753, 4.0f);
        mData[18].setFullMapZoom(350, 615, 4.0f);
        mData[19].setFullMapZoom(365, 794, 2.75f);
        mData[20].setFullMapZoom(400, 749, 3.0f);
        mData[21].setFullMapZoom(394, 678, 1.5f);
        mData[22].setFullMapZoom(203, 814, 3.0f);
        mData[23].setFullMapZoom(203, 814, 3.0f);
        mData[23].setFullMapZoom(146, 753, 3.0f);
        mData[24].setFullMapZoom(170, 596, 4.0f);
        mData[25].setFullMapZoom(86, 422, 4.5f);
        mData[26].setFullMapZoom(266, 494, 4.0f);
        mData[27].setFullMapZoom(240, 404, 3.0f);
        mData[28].setFullMapZoom(456, 363, 4.0f);
        mData[29].setFullMapZoom(565, 338, 2.2f);
        mData[30].setFullMapZoom(425, 314, 5.0f);
        mData[31].setFullMapZoom(628, 282, 4.0f);
        mData[32].setFullMapZoom(695, 394, 4.0f);
        mData[33].setFullMapZoom(590, 229, 4.5f);
        mData[34].setFullMapZoom(555, 250, 3.0f);
        mData[35].setFullMapZoom(499, 227, 3.0f);
        mData[36].setFullMapZoom(485, 174, 4.0f);
        mData[37].setFullMapZoom(387, 260, 3.0f);
        mData[38].setFullMapZoom(412, 162, 3.0f);
        mData[39].setFullMapZoom(250, 140, 4.0f);
        mData[40].setFullMapZoom(283, 286, 4.5f);
        mData[41].setFullMapZoom(231, 284, 3.0f);
        mData[42].setFullMapZoom(193, 295, 4.0f);
        mData[43].setFullMapZoom(190, 334, 4.0f);
        mData[44].setFullMapZoom(207, 426, 4.0f);
        mData[45].setFullMapZoom(149, 245, 2.6f);
        mData[46].setFullMapZoom(244, 430, 2.2f);
        mData[47].setFullMapZoom(282, 726, 4.0f);

        mData[48].setFullMapZoom(303, 457, 2.0f);
        // Only entry 48 receives a difficulty object in this method.
        mData[48].mDifficultySettings = new cDifficultySettings(1.4f, 1.2f);

        mData[49].setFullMapZoom(627, 725, 4.0f);

        cUtil.log("Databse map TQ loaded! Total=" + DBMap.mTotal);

    }

}
