/*
 * Builds the game's terrain table and its draw order. On Awake the component makes itself the
 * single shared DBTerrain instance. loadDatabase then creates every terrain entry in a fixed
 * sequence. Each entry is made one of two ways: cr9d3 builds it from a sprite name, a footstep
 * sound group and two integer type codes, or it is made as a tinted variant of an entry created
 * earlier. After all entries exist, initDatabase_CreateRenderOrder walks index ranges between
 * pairs of entries and gives them consecutive sorting values. It reserves one value for wall
 * shadows between the ground groups and the walls and large mountains. The static fields are
 * written through ref during loading, and the render-order pass reads their container indices, so
 * loading must finish before that pass runs.
 */
using UnityEngine;

/// <summary>
/// Concrete terrain database that fills the DBTerrain container with this game's terrain set and
/// exposes each entry through a named static field.
/// </summary>
public class DBTerrainTQ : DBTerrain
{
    /// <summary>
    /// Each of these 179 static fields starts as null and receives its entry through a ref argument
    /// during loadDatabase. Code that reads them before loading has run sees null.
    /// </summary>
    public static cTerrainData rEmptyMap;
    public static cTerrainData rGrass;
    public static cTerrainData rGrassMed;
    public static cTerrainData rGrassTall;
    public static cTerrainData rGrassToGrassYellow;
    public static cTerrainData rGrassYellow;
    public static cTerrainData rGrassMedYellow;
    public static cTerrainData rGrassTallYellow;
    public static cTerrainData rGrassToGrassRed;
    public static cTerrainData rGrassRed;
    public static cTerrainData rGrassMedRed;
    public static cTerrainData rGrassTallRed;
    public static cTerrainData rGrassToDirt1;
    public static cTerrainData rGrassToDirt2;
    public static cTerrainData rDirt;
    public static cTerrainData rDirtDark;
    public static cTerrainData rDirtSuperDark;
    public static cTerrainData rGrassToPath;
    public static cTerrainData rPath;
    public static cTerrainData rDirtToStones;
    public static cTerrainData rGrassToStones;
    public static cTerrainData rStones;
    public static cTerrainData rStonesToMountain;
    public static cTerrainData rMountainSmall;
    public static cTerrainData rMountainLarge;
    public static cTerrainData rWater;
    public static cTerrainData rGrassToWater1;
    public static cTerrainData rGrassToWater2;
    public static cTerrainData rDirtToWater;
    public static cTerrainData rSandToWater1;
    public static cTerrainData rSandToWater2;
    public static cTerrainData rGrassToFoliage;
    public static cTerrainData rFoliage;
    public static cTerrainData rFoliageToForest;
    public static cTerrainData rForest;
    public static cTerrainData rForestImpassible;
    public static cTerrainData rDirtDarkToPoison;
    public static cTerrainData rPoison;
    public static cTerrainData rPoisonThick;
    public static cTerrainData rGrassToSpring;
    public static cTerrainData rSpring;
    public static cTerrainData rDirtToSand1;
    public static cTerrainData rDirtToSand2;
    public static cTerrainData rSand;
    public static cTerrainData rSandDark;
    public static cTerrainData rSandPath;
    public static cTerrainData rSoil;
    public static cTerrainData rDirtDarkToBlood;
    public static cTerrainData rBlood;
    public static cTerrainData rBloodDeep;
    public static cTerrainData rDirtSuperDarkToLava;
    public static cTerrainData rLava;
    public static cTerrainData rLavaDeep;
    public static cTerrainData rGrassToSnow1;
    public static cTerrainData rGrassToSnow2;
    public static cTerrainData rSnow;
    public static cTerrainData rSnowDeep;
    public static cTerrainData rSnowToIce;
    public static cTerrainData rIce;
    public static cTerrainData rMagicalCaveFloor1;
    public static cTerrainData rMagicalCaveFloor2;
    public static cTerrainData rFloorWood1;
    public static cTerrainData rFloorWood2;
    public static cTerrainData rFloorWood3;
    public static cTerrainData rFloorWood4;
    public static cTerrainData rFloorWood5;
    public static cTerrainData rFloorWood6;
    public static cTerrainData rFloorWoodroken1;
    public static cTerrainData rFloorWoodroken2;
    public static cTerrainData rFloorWoodroken3;
    public static cTerrainData rFloorWoodroken4;
    public static cTerrainData rFloorWoodroken5;
    public static cTerrainData rFloorWoodroken6;
    public static cTerrainData rFloorTiled1;
    public static cTerrainData rFloorTiled2;
    public static cTerrainData rFloorTiled3;
    public static cTerrainData rFloorTiled4;
    public static cTerrainData rFloorTiled5;
    public static cTerrainData rFloorTiled6;
    public static cTerrainData rFloorTiledBroken1;
    public static cTerrainData rFloorTiledBroken2;
    public static cTerrainData rFloorTiledBroken3;
    public static cTerrainData rFloorTiledBroken4;
    public static cTerrainData rFloorTiledBroken5;
    public static cTerrainData rFloorTiledBroken6;
    public static cTerrainData rFloorPathPosh1;
    public static cTerrainData rFloorPathPosh2;
    public static cTerrainData rFloorPathPosh3;
    public static cTerrainData rFloorPathPosh4;
    public static cTerrainData rFloorPathPoshBroken1;
    public static cTerrainData rFloorPathPoshBroken2;
    public static cTerrainData rFloorPathPoshBroken3;
    public static cTerrainData rFloorPathPoshBroken4;
    public static cTerrainData rWallBrick1;
    public static cTerrainData rWallBrick2;
    public static cTerrainData rWallBrick3;
    public static cTerrainData rWallBrick4;
    public static cTerrainData rWallBrick5;
    public static cTerrainData rWallBrick6;
    public static cTerrainData rWallBrick7;
    public static cTerrainData rWallBrickBroken1;
    public static cTerrainData rWallBrickBroken2;
    public static cTerrainData rWallBrickBroken3;
    public static cTerrainData rWallBrickBroken4;
    public static cTerrainData rWallBrickBroken5;
    public static cTerrainData rWallBrickBroken6;
    public static cTerrainData rWallBrickBroken7;
    public static cTerrainData rWallBrickMossy1;
    public static cTerrainData rWallBrickMossy2;
    public static cTerrainData rWallBrickBloody1;
    public static cTerrainData rWallBrickBloody2;
    public static cTerrainData rWallBrickSnowwy1;
    public static cTerrainData rWallBrickSnowwy2;
    public static cTerrainData rWallBrickSnowwy3;
    public static cTerrainData rWallBrickSnowwy4;
    public static cTerrainData rWallWooden1;
    public static cTerrainData rWallWooden2;
    public static cTerrainData rWallWooden3;
    public static cTerrainData rWallWoodenBroken1;
    public static cTerrainData rWallWoodenBroken2;
    public static cTerrainData rWallWoodenBroken3;
    public static cTerrainData rWallBrickRough1;
    public static cTerrainData rWallBrickRough2;
    public static cTerrainData rWallBrickRough3;
    public static cTerrainData rWallBrickRough4;
    public static cTerrainData rWallBrickRough5;
    public static cTerrainData rWallBrickRough6;
    public static cTerrainData rWallBrickRoughBroken1;
    public static cTerrainData rWallBrickRoughBroken2;
    public static cTerrainData rWallBrickRoughBroken3;
    public static cTerrainData rWallBrickRoughBroken4;
    public static cTerrainData rWallBrickRoughBroken5;
    public static cTerrainData rWallBrickRoughBroken6;
    public static cTerrainData rWallBrickRoughMossy1;
    public static cTerrainData rWallBrickRoughMossy2;
    public static cTerrainData rWallCave1;
    public static cTerrainData rWallCave2;
    public static cTerrainData rWallCave3;
    public static cTerrainData rWallCave4;
    public static cTerrainData rWallCave5;
    public static cTerrainData rWallCaveBroken1;
    public static cTerrainData rWallCaveBroken2;
    public static cTerrainData rWallCaveBroken3;
    public static cTerrainData rWallCaveBroken4;
    public static cTerrainData rWallCaveBroken5;
    public static cTerrainData rWallCaveMossy;
    public static cTerrainData rWallCaveBloody;
    public static cTerrainData rWallCaveSnowwy;
    public static cTerrainData rWallCaveBrokenMossy;
    public static cTerrainData rWallMagical1;
    public static cTerrainData rWallMagical2;
    public static cTerrainData rWallMagical3;
    public static cTerrainData rWallDesertStone1;
    public static cTerrainData rWallDesertStone2;
    public static cTerrainData rBridgeHorizontal;
    public static cTerrainData rBridgeVertical;
    public static cTerrainData rPit;
    public static cTerrainData rPitSpikes;
    public static cTerrainData rCaveRocksFloor;
    public static cTerrainData rFloorStone1;
    public static cTerrainData rFloorStone2;
    public static cTerrainData rFloorStone3;
    public static cTerrainData rFloorStone4;
    public static cTerrainData rFloorStone5;
    public static cTerrainData rFloorStoneFramed1;
    public static cTerrainData rFloorStoneFramed2;
    public static cTerrainData rFloorStoneFramed3;
    public static cTerrainData rFloorStoneFramed4;
    public static cTerrainData rFloorStoneFramed5;
    public static cTerrainData rFloorStoneGreenTinge;
    public static cTerrainData rFloorStoneGreenTingeOtherCol;
    public static cTerrainData rStonesToMountainSnow;
    public static cTerrainData rMountainSmallSnow;
    public static cTerrainData rMountainLargeSnow;
    public static cTerrainData rStonesToMountainDesert;
    public static cTerrainData rMountainSmallDesert;
    public static cTerrainData rMountainLargeDesert;
    public static cTerrainData rMountainLargeSinrock;
    public static cTerrainData rMountainLargeLava;


    /// <summary>
    /// Keeps at most one live database. A component that arrives after one is already registered
    /// removes itself, and the first one survives scene loads.
    /// </summary>
    public void Awake()
    {
        // A second instance, for example one placed again in a later scene, finds mInstance
        // already set and takes this branch.
        if (DBTerrain.mInstance != null)
        {
            // Destroy(this) removes only this component, not its GameObject. The return stops it
            // from overwriting the registered instance.
            Destroy(this);
            return;
        }
        
        DBTerrain.mInstance = this;
        // Unity applies DontDestroyOnLoad to the root GameObject holding this component, so the
        // registered database outlives scene changes.
        DontDestroyOnLoad(this);
    }



    /// <summary>
    /// Creates every entry in a fixed order, then assigns sorting values. The order matters because
    /// the tinted copies and the render-order ranges both depend on which entries were created
    /// before and between others.
    /// </summary>
    public override void loadDatabase()
    {
        // Greyscale multipliers below 1 darken a copied entry. col85 is used for the "dark",
        // "deep" and second variants, and col70 for the darker ones.
        cColor col85 = new cColor(0.85f, 0.85f, 0.85f);
        cColor col70 = new cColor(0.7f, 0.7f, 0.7f);
        // Tints given as four 0–255 components. TanYellow and TanYellow2 have identical
        // components, as do TanRed and TanRed2, so either one gives the same tint.
        cColor colTint_TanYellow = new cColor(true, 217, 205, 161, 255);
        cColor colTint_TanRed = new cColor(true, 209, 175, 175, 255);
        cColor colTint_TanYellow2 = new cColor(true, 217, 205, 161, 255);
        cColor colTint_TanYellow3 = new cColor(true, 232, 230, 204, 255);
        cColor colTint_TanRed2 = new cColor(true, 209, 175, 175, 255);
        cColor colTint_TanRed3 = new cColor(true, 225, 215, 215, 255);
        cColor colTint_TanBlue = new cColor(true, 175, 175, 209, 255);
        cColor colTint_TanGreen = new cColor(true, 175, 209, 175, 255);
        cColor colTint_TanPurple = new cColor(true, 175, 146, 204, 255);
        // Local aliases for the shared footstep groups, so each entry line names its sound
        // briefly.
        cAudioClipGroup sfxFSGrass = cAudioSFXTQ.sFootsteps_Grass;
        cAudioClipGroup sfxFSDirt = cAudioSFXTQ.sFootsteps_Dirt;
        cAudioClipGroup sfxFSWood = cAudioSFXTQ.sFootsteps_Wood;
        cAudioClipGroup sfxFSTile = cAudioSFXTQ.sFootsteps_Tile;
        cAudioClipGroup sfxFSGravel = cAudioSFXTQ.sFootsteps_Gravel;
        cAudioClipGroup sfxFSWater = cAudioSFXTQ.sFootsteps_Water;
        cAudioClipGroup sfxFSSnow = cAudioSFXTQ.sFootsteps_Snow;
        cAudioClipGroup sfxFSSand = cAudioSFXTQ.sFootsteps_Sand;
        // Both sliding aliases point at the tile footstep group, so ice and the small mountains
        // sound like tiled floors.
        cAudioClipGroup sfxFSSliding = sfxFSTile;
        cAudioClipGroup sfxFSSliding2 = sfxFSTile;






        // Sets the container size before any entry is registered below. The class declares 179
        // entry fields.
        DBTerrain.setArraySize(180);


        //init misc. Essential: Set base terrain to first index to assure a valid resource
        cr9d3(ref rEmptyMap, "t_pit");


        //grasses
        cr9d3(ref rGrass, "t_grass", sfxFSGrass);
        // Entries created with a sprite name and a sound group but no type codes get base type 0
        // and sub type 0.
        cr9d3(ref rGrassMed, "t_grass_medium", sfxFSGrass);
        cr9d3(ref rGrassTall, "t_grass_tall", sfxFSGrass);

        // Tinted copies reuse an already created entry (here rGrass) as the source. That entry
        // must be created first, or the source passed would still be null.
        cr9d3(ref rGrassToGrassYellow, rGrass, colTint_TanYellow3);
        cr9d3(ref rGrassYellow, rGrass, colTint_TanYellow2);
        cr9d3(ref rGrassMedYellow, rGrassMed, colTint_TanYellow2);
        cr9d3(ref rGrassTallYellow, rGrassTall, colTint_TanYellow2);

        // The red grass set mirrors the yellow set above: a lighter tint for the transition entry
        // and a stronger tint for the full red variants.
        cr9d3(ref rGrassToGrassRed, rGrass, colTint_TanRed3);
        cr9d3(ref rGrassRed, rGrass, colTint_TanRed2);
        cr9d3(ref rGrassMedRed, rGrassMed, colTint_TanRed2);
        cr9d3(ref rGrassTallRed, rGrassTall, colTint_TanRed2);



        // The first transition entry gets the grass sound. The next two pass none, so cr9d3 gives
        // them dirt footsteps.
        cr9d3(ref rGrassToDirt1, "t_grassdirt", sfxFSGrass);
        cr9d3(ref rGrassToDirt2, "t_grassdirt2");
        cr9d3(ref rDirt, "t_dirt");
        // copyFromPrevious receives only the target and a tint, so what it copies depends on state
        // DBTerrain keeps from earlier calls. Here that state comes from the rDirt line just
        // before it. Inserting a line between them would change the result.
        DBTerrain.copyFromPrevious(ref rDirtDark, col85);
        DBTerrain.copyFromPrevious(ref rDirtSuperDark, col70);

        cr9d3(ref rGrassToPath, "t_mudpathgrass", sfxFSGrass);
        cr9d3(ref rPath, "t_mudpath");

        cr9d3(ref rDirtToStones, "t_dirt_stones");
        cr9d3(ref rGrassToStones, "t_grass_stones", sfxFSGrass);
        // From here on, type codes are passed explicitly; 0, 0 gives the same codes as the
        // default.
        cr9d3(ref rStones, "t_stones", sfxFSGravel, 0, 0);
        cr9d3(ref rStonesToMountain, "t_mountains_S", sfxFSGravel, 0, 0);
        cr9d3(ref rMountainSmall, "t_mountains_M", sfxFSSliding2, 0, 0);
        // Passing null for the sound still gives this entry dirt footsteps, because cr9d3 replaces
        // null with sFootsteps_Dirt. It is the first entry in this file with base type 1, the code
        // the walls also use.
        cr9d3(ref rMountainLarge, "t_mountains_L", null, 1, 0);

        // Water itself uses base type 2. The shore transitions below use 3, which the marsh,
        // spring and lava entries also use.
        cr9d3(ref rWater, "t_water", sfxFSWater, 2, 0);
        // The half of each pair nearer land keeps the land's sound, and the half nearer water uses
        // the water sound.
        cr9d3(ref rGrassToWater1, "t_grasstowater", sfxFSGrass, 3, 0);
        cr9d3(ref rGrassToWater2, "t_grasstowater2", sfxFSWater, 3, 0);
        cr9d3(ref rDirtToWater, "t_dirtwater", sfxFSWater, 3, 0);
        cr9d3(ref rSandToWater1, "t_sand_water_1", sfxFSSand, 3, 0);
        cr9d3(ref rSandToWater2, "t_sand_water_2", sfxFSWater, 3, 0);


        cr9d3(ref rGrassToFoliage, "t_grasstall_forrest", sfxFSGrass);
        cr9d3(ref rFoliage, "t_forrest", sfxFSGrass);
        cr9d3(ref rFoliageToForest, "t_forrest_dense", sfxFSGrass);
        cr9d3(ref rForest, "t_forrest_dense2", sfxFSGrass);
        // The copy overload takes its source explicitly, so unlike copyFromPrevious it does not
        // depend on which line ran just before.
        cr9d3(ref rForestImpassible, rForest, col85);

        cr9d3(ref rDirtDarkToPoison, "t_dirt_marsh", sfxFSWater, 3, 0);
        // rPoison is the only entry with sub type 2; the lava entries use sub type 1.
        cr9d3(ref rPoison, "t_marsh", sfxFSWater, 3, 2);
        // Copies marsh with col85. Whatever type codes the copy gets come from the copy overload
        // of cr, not from arguments here.
        cr9d3(ref rPoisonThick, rPoison, col85);

        cr9d3(ref rGrassToSpring, "t_springgrass", sfxFSWater, 3, 0);
        cr9d3(ref rSpring, "t_spring", sfxFSWater, 3, 0);
        cr9d3(ref rDirtToSand1, "t_dirt_sand", sfxFSDirt);
        cr9d3(ref rDirtToSand2, "t_dirt_sand2", sfxFSSand);
        cr9d3(ref rSand, "t_sand", sfxFSSand);
        cr9d3(ref rSandDark, rSand, col85);
        cr9d3(ref rSandPath, rSand, col70);
        cr9d3(ref rSoil, "t_soil");

        cr9d3(ref rDirtDarkToBlood, "t_blooddirt", sfxFSWater, 0, 0);
        cr9d3(ref rBlood, "t_blood", sfxFSWater, 0, 0);
        cr9d3(ref rBloodDeep, rBlood, col85);

        cr9d3(ref rDirtSuperDarkToLava, "t_lavadirtsuperdark", sfxFSWater, 0, 0);
        // rLava and rLavaDeep both load "t_lava" with sub type 1, but with base types 3 and 2
        // respectively.
        cr9d3(ref rLava, "t_lava", sfxFSWater, 3, 1);
        // rLavaDeep is built with the sprite overload so it can take its own base type. It is then
        // darkened by setting mRenderColor on the entry cr9d3 returns, instead of using the copy
        // overload.
        cr9d3(ref rLavaDeep, "t_lava", sfxFSWater, 2, 1).mRenderColor = col85;

        cr9d3(ref rGrassToSnow1, "t_grasstosnow2", sfxFSGrass);
        cr9d3(ref rGrassToSnow2, "t_grasstosnow", sfxFSGrass);
        cr9d3(ref rSnow, "t_snow", sfxFSSnow);
        cr9d3(ref rSnowDeep, rSnow, col85);
        cr9d3(ref rSnowToIce, "t_snowtofrost", sfxFSSnow);
        // Ice joins water and deep lava on base type 2 and uses the tile-based sliding sound.
        cr9d3(ref rIce, "t_frost", sfxFSSliding, 2, 0);

        
        cr9d3(ref rMagicalCaveFloor1, "t_magicaldirt");
        cr9d3(ref rMagicalCaveFloor2, "t_magicaldirt1");




        //floors
        cr9d3(ref rFloorWood1, "t_floor_wood", sfxFSWood);
        // Each copyFromPrevious run starts right after a cr9d3 call, so the five variants follow
        // rFloorWood1. With darkening, yellow, red, blue and green tints, that makes six wood
        // floors.
        DBTerrain.copyFromPrevious(ref rFloorWood2, col85);
        DBTerrain.copyFromPrevious(ref rFloorWood3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rFloorWood4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rFloorWood5, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rFloorWood6, colTint_TanGreen);
        // The broken wood floor starts a new chain, so the copies below follow this entry rather
        // than rFloorWood1.
        cr9d3(ref rFloorWoodroken1, "t_floor_woodbroken", sfxFSWood);
        DBTerrain.copyFromPrevious(ref rFloorWoodroken2, col85);
        DBTerrain.copyFromPrevious(ref rFloorWoodroken3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rFloorWoodroken4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rFloorWoodroken5, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rFloorWoodroken6, colTint_TanGreen);

        cr9d3(ref rFloorTiled1, "t_floor_tiled_1", sfxFSTile);
        DBTerrain.copyFromPrevious(ref rFloorTiled2, col85);
        DBTerrain.copyFromPrevious(ref rFloorTiled3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rFloorTiled4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rFloorTiled5, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rFloorTiled6, colTint_TanGreen);
        cr9d3(ref rFloorTiledBroken1, "t_floor_tiledbroken_1", sfxFSTile);
        DBTerrain.copyFromPrevious(ref rFloorTiledBroken2, col85);
        DBTerrain.copyFromPrevious(ref rFloorTiledBroken3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rFloorTiledBroken4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rFloorTiledBroken5, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rFloorTiledBroken6, colTint_TanGreen);

        // The posh path set has only four variants, and its tint order is blue, red, yellow,
        // unlike the floors above.
        cr9d3(ref rFloorPathPosh1, "t_floor_tiled_3", sfxFSTile);
        DBTerrain.copyFromPrevious(ref rFloorPathPosh2, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rFloorPathPosh3, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rFloorPathPosh4, colTint_TanYellow);
        cr9d3(ref rFloorPathPoshBroken1, "t_floor_tiledbroken_3", sfxFSTile);
        DBTerrain.copyFromPrevious(ref rFloorPathPoshBroken2, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rFloorPathPoshBroken3, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rFloorPathPoshBroken4, colTint_TanYellow);




        //Walls
        cr9d3(ref rWallBrick1, "t_wall5", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallBrick2, col85);
        DBTerrain.copyFromPrevious(ref rWallBrick3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rWallBrick4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rWallBrick5, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rWallBrick6, colTint_TanPurple);
        DBTerrain.copyFromPrevious(ref rWallBrick7, colTint_TanGreen);
        cr9d3(ref rWallBrickBroken1, "t_wall5broken", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallBrickBroken2, col85);
        DBTerrain.copyFromPrevious(ref rWallBrickBroken3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rWallBrickBroken4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rWallBrickBroken5, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rWallBrickBroken6, colTint_TanPurple);
        DBTerrain.copyFromPrevious(ref rWallBrickBroken7, colTint_TanGreen);
        // Mossy and bloody bricks each get one darkened copy.
        cr9d3(ref rWallBrickMossy1, "t_wall_mossy", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallBrickMossy2, col85);
        cr9d3(ref rWallBrickBloody1, "t_wall_bloody", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallBrickBloody2, col85);
        // The four snowy bricks are separate sprites, not tinted copies.
        cr9d3(ref rWallBrickSnowwy1, "t_wall_snow2", null, 1, 0);
        cr9d3(ref rWallBrickSnowwy2, "t_wall_snowier2", null, 1, 0);
        cr9d3(ref rWallBrickSnowwy3, "t_wall_snow1", null, 1, 0);
        cr9d3(ref rWallBrickSnowwy4, "t_wall_snowier1", null, 1, 0);
        cr9d3(ref rWallWooden1, "t_wall_wood", null, 1, 0);
        cr9d3(ref rWallWooden2, "t_wall_wood2", null, 1, 0);
        cr9d3(ref rWallWooden3, "t_wall_wood3", null, 1, 0);
        cr9d3(ref rWallWoodenBroken1, "t_wall_woodbroken", null, 1, 0);
        cr9d3(ref rWallWoodenBroken2, "t_wall_woodbroken2", null, 1, 0);
        cr9d3(ref rWallWoodenBroken3, "t_wall_woodbroken3", null, 1, 0);
        cr9d3(ref rWallBrickRough1, "t_walllarge", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallBrickRough2, col85);
        DBTerrain.copyFromPrevious(ref rWallBrickRough3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rWallBrickRough4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rWallBrickRough5, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rWallBrickRough6, colTint_TanGreen);
        cr9d3(ref rWallBrickRoughBroken1, "t_walllargebroken", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallBrickRoughBroken2, col85);
        DBTerrain.copyFromPrevious(ref rWallBrickRoughBroken3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rWallBrickRoughBroken4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rWallBrickRoughBroken5, colTint_TanBlue);
        DBTerrain.copyFromPrevious(ref rWallBrickRoughBroken6, colTint_TanGreen);
        cr9d3(ref rWallBrickRoughMossy1, "t_walllargemossy", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallBrickRoughMossy2, col85);
        // The cave wall chain has no purple or green variant.
        cr9d3(ref rWallCave1, "t_wall_cave1", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallCave2, col85);
        DBTerrain.copyFromPrevious(ref rWallCave3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rWallCave4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rWallCave5, colTint_TanBlue);
        cr9d3(ref rWallCaveBroken1, "t_wall_cave3", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallCaveBroken2, col85);
        DBTerrain.copyFromPrevious(ref rWallCaveBroken3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rWallCaveBroken4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rWallCaveBroken5, colTint_TanBlue);
        // These four cave walls each load their own sprite.
        cr9d3(ref rWallCaveMossy, "t_wall_cave2", null, 1, 0);
        cr9d3(ref rWallCaveBloody, "t_wall_cavebloody", null, 1, 0);
        cr9d3(ref rWallCaveSnowwy, "t_wall_cave5", null, 1, 0);
        cr9d3(ref rWallCaveBrokenMossy, "t_wall_cave4", null, 1, 0);
        cr9d3(ref rWallMagical1, "t_wall_cavemagic", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallMagical2, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rWallMagical3, colTint_TanBlue);
        // rWallDesertStone2 is the last wall entry and closes the wall range used later for render
        // order.
        cr9d3(ref rWallDesertStone1, "t_walldesert", null, 1, 0);
        DBTerrain.copyFromPrevious(ref rWallDesertStone2, col85);


        // Bridges and pits come after the walls, but the render-order pass puts them among the
        // lowest groups.
        cr9d3(ref rBridgeHorizontal, "t_bridge_horizontal", sfxFSWood);
        cr9d3(ref rBridgeVertical, "t_bridge_vertical", sfxFSWood);
        cr9d3(ref rPit, "t_pit");
        cr9d3(ref rPitSpikes, "t_pit_spikes");
        cr9d3(ref rCaveRocksFloor, "t_dirt_cave");



        cr9d3(ref rFloorStone1, "t_floor_stone", sfxFSTile);
        DBTerrain.copyFromPrevious(ref rFloorStone2, col85);
        DBTerrain.copyFromPrevious(ref rFloorStone3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rFloorStone4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rFloorStone5, colTint_TanBlue);

        cr9d3(ref rFloorStoneFramed1, "t_floor_stone_border", sfxFSTile);
        DBTerrain.copyFromPrevious(ref rFloorStoneFramed2, col85);
        DBTerrain.copyFromPrevious(ref rFloorStoneFramed3, colTint_TanYellow);
        DBTerrain.copyFromPrevious(ref rFloorStoneFramed4, colTint_TanRed);
        DBTerrain.copyFromPrevious(ref rFloorStoneFramed5, colTint_TanBlue);
        cr9d3(ref rFloorStoneGreenTinge, "t_floor_greenstone", sfxFSTile);
        DBTerrain.copyFromPrevious(ref rFloorStoneGreenTingeOtherCol, colTint_TanRed);



        // The snowy large mountain keeps base type 1, like rMountainLarge, but unlike it has a
        // sliding footstep sound.
        cr9d3(ref rStonesToMountainSnow, "t_mountains_snowS", sfxFSGravel, 0, 0);
        cr9d3(ref rMountainSmallSnow, "t_mountains_snowM", sfxFSSliding2, 0, 0);
        cr9d3(ref rMountainLargeSnow, "t_mountains_snowL", sfxFSSliding2, 1, 0);


        // The desert mountains are red-tinted copies of the plain mountain entries. The copy
        // overload takes its sources directly, so these entries can be built here, long after
        // their sources.
        cr9d3(ref rStonesToMountainDesert, rStonesToMountain, colTint_TanRed2);
        cr9d3(ref rMountainSmallDesert, rMountainSmall, colTint_TanRed2);
        cr9d3(ref rMountainLargeDesert, rMountainLarge, colTint_TanRed2);

        // These two tints are given inline instead of as named locals. Both copy rMountainLarge,
        // so they inherit whatever the copy overload takes from it.
        cr9d3(ref rMountainLargeSinrock, rMountainLarge, new cColor(true, 255, 233, 138, 255));
        cr9d3(ref rMountainLargeLava, rMountainLarge, new cColor(true, 255, 195, 160, 255));




        // Must come after every entry is created, because the render-order pass reads each field's
        // mIndexInContainer.
        initDatabase_CreateRenderOrder();




        // mTotal is read from the base class after all registrations, so the log reports the count
        // the container holds at this point.
        cUtil.log("Database terrain TQ loaded! Total=" + mTotal);
    }





    /// <summary>
    /// Assigns consecutive sorting values to every entry whose container index lies between the two
    /// entries, both ends included. For example, with indices 5 to 7 and baseIndexIn 10, the
    /// entries get 10, 11 and 12, and baseIndexIn comes back as 13. So which terrains a range
    /// covers depends on the indices assigned at creation, not on the two names alone.
    /// </summary>
    static void renderOrder_AddGroup(ref int baseIndexIn, cTerrainData startInclusive, cTerrainData endInclusive)
    {
        // If the end entry's index is lower than the start's, the loop never runs and no value is
        // used. Passing the same entry twice covers exactly one entry.
        for (int i = startInclusive.mIndexInContainer; i <= endInclusive.mIndexInContainer; i++)
        {
            // An entry inside two ranges keeps the value from the later call, because each
            // assignment overwrites mSortingLayerCalculated.
            DBTerrain.get(i).mSortingLayerCalculated = baseIndexIn;
            ++baseIndexIn;
        }
    }


    //For sorting layers 
    static void initDatabase_CreateRenderOrder()
    {
        // Running counter shared by all groups through ref. Each call below continues numbering
        // where the previous one stopped, so calls made earlier get lower sorting values.
        int baseIndexInitialized = 0;
        // Pits come first and get the lowest values. The water and liquid groups follow.
        renderOrder_AddGroup(ref baseIndexInitialized, rPit, rPitSpikes);
        renderOrder_AddGroup(ref baseIndexInitialized, rWater, rSandToWater2);
        renderOrder_AddGroup(ref baseIndexInitialized, rDirtDarkToBlood, rBloodDeep);
        renderOrder_AddGroup(ref baseIndexInitialized, rDirtSuperDarkToLava, rLavaDeep);
        renderOrder_AddGroup(ref baseIndexInitialized, rPoison, rSpring);
        renderOrder_AddGroup(ref baseIndexInitialized, rBridgeHorizontal, rBridgeVertical);

        // Intact floors are numbered before their broken versions, so each broken set gets higher
        // values than every intact set.
        renderOrder_AddGroup(ref baseIndexInitialized, rFloorWood1, rFloorWood6);
        renderOrder_AddGroup(ref baseIndexInitialized, rFloorTiled1, rFloorTiled6);
        renderOrder_AddGroup(ref baseIndexInitialized, rFloorPathPosh1, rFloorPathPosh4);
        renderOrder_AddGroup(ref baseIndexInitialized, rFloorWoodroken1, rFloorWoodroken6);
        renderOrder_AddGroup(ref baseIndexInitialized, rFloorTiledBroken1, rFloorTiledBroken6);
        renderOrder_AddGroup(ref baseIndexInitialized, rFloorPathPoshBroken1, rFloorPathPoshBroken4);

        // This range runs from the cave floor entry through the fifth stone floor, covering every
        // entry whose index falls between them.
        renderOrder_AddGroup(ref baseIndexInitialized, rCaveRocksFloor, rFloorStone5);

        // This range starts at rGrass and ends at rDirtSuperDark, so it also includes the entries
        // between them in index order.
        renderOrder_AddGroup(ref baseIndexInitialized, rGrass, rDirtSuperDark);
        // The snow mountain range stops at rMountainSmallSnow. rMountainLargeSnow is numbered
        // separately after the wall-shadow slot.
        renderOrder_AddGroup(ref baseIndexInitialized, rFloorStoneGreenTinge, rMountainSmallSnow);
        renderOrder_AddGroup(ref baseIndexInitialized, rStonesToMountainDesert, rMountainSmallDesert);
        // A single-entry group, so the marsh edge is numbered apart from rPoison's group above.
        renderOrder_AddGroup(ref baseIndexInitialized, rDirtDarkToPoison, rDirtDarkToPoison);

        renderOrder_AddGroup(ref baseIndexInitialized, rDirtToSand1, rSandPath);
        renderOrder_AddGroup(ref baseIndexInitialized, rGrassToSnow1, rMagicalCaveFloor2);
        renderOrder_AddGroup(ref baseIndexInitialized, rGrassToFoliage, rForestImpassible);
        renderOrder_AddGroup(ref baseIndexInitialized, rGrassToPath, rPath);

        // rSoil is numbered on its own, after the paths and before the stone and mountain group.
        renderOrder_AddGroup(ref baseIndexInitialized, rSoil, rSoil);

        // This range stops at rMountainSmall. rMountainLarge is left for the group above the
        // shadow slot.
        renderOrder_AddGroup(ref baseIndexInitialized, rDirtToStones, rMountainSmall);

        renderOrder_AddGroup(ref baseIndexInitialized, rFloorStoneFramed1, rFloorStoneFramed5);



        // Records the next free value as the wall-shadow index in cGameSettings. The walls are
        // then numbered above it. For example, if the ground groups used 0 to 119, the shadow gets
        // 120 and walls start at 121.
        cGameSettings.MAPPING_TERRAINRENDERORDER_USEPREDEFINEDGROUPS_RESOLVEDWALLSHADOWINDEX_SETINTERRAINDATABASE = baseIndexInitialized;
        // Skips the recorded value so that no terrain shares the shadow's sorting value.
        baseIndexInitialized++;

        // Covers every entry indexed from the first brick wall through the second desert stone
        // wall, so all wall kinds sort above the shadow slot.
        renderOrder_AddGroup(ref baseIndexInitialized, rWallBrick1, rWallDesertStone2);
        // The large mountains are numbered after the walls, so they sort above every wall.
        renderOrder_AddGroup(ref baseIndexInitialized, rMountainLarge, rMountainLarge);
        renderOrder_AddGroup(ref baseIndexInitialized, rMountainLargeSnow, rMountainLargeSnow);
        // This range covers the desert, sinrock and lava large mountains, the last three entries
        // in declaration order.
        renderOrder_AddGroup(ref baseIndexInitialized, rMountainLargeDesert, rMountainLargeLava);
    }






    /// <summary>
    /// Builds an entry from a sprite name. It reorders the arguments for cr and puts the sound
    /// last. Omitted or null sound becomes sFootsteps_Dirt, and omitted type codes become 0. It
    /// returns the created entry so the caller can change it further, as rLavaDeep does with
    /// mRenderColor.
    /// </summary>
    public cTerrainData cr9d3(ref cTerrainData refIn, string spriteNameIn = "", cAudioClipGroup footstepAudioClip = null, int baseTypeIn = 0, int subTypeIn = 0)
    {
        return cr(ref refIn, spriteNameIn, baseTypeIn, subTypeIn, footstepAudioClip != null ? footstepAudioClip : cAudioSFXTQ.sFootsteps_Dirt);
    }
    /// <summary>
    /// Builds an entry from an existing one plus a colour by passing both to cr. The source must
    /// already exist, so it has to be created on an earlier line.
    /// </summary>
    public static cTerrainData cr9d3(ref cTerrainData refIn, cTerrainData copyFrom, cColor colIn)
    {
        return cr(ref refIn, copyFrom, colIn);
    }
}
