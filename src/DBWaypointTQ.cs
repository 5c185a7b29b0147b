/*
 * Builds a fixed table of cWaypointData entries and exposes each one through a named static field.
 * loadDatabase reserves 120 slots, then registers entries 0 to 116 in ascending order through two
 * thin wrappers, cr_Work and cr_Leis. Both forward to DBWaypoint.cr, each with its own fixed set
 * of trailing numbers. Every entry gets map index 0, and all entries but one pass null for both
 * arrival actions. After the last registration completeLoadDatabase runs and mTotal is logged. The
 * static fields are reached only through the ref argument handed down to DBWaypoint.cr, so they
 * should not be read before loadDatabase has run.
 */
using UnityEngine;

/// <summary>
/// The storage, counter, mInstance and creation logic come from DBWaypoint. This class supplies
/// only the entry list and the two argument presets.
/// </summary>
public class DBWaypointTQ : DBWaypoint
{
                               
    /// <summary>
    /// Fields are declared in the same order as the index numbers assigned in loadDatabase,
    /// starting here at 0, so a mismatched index is easy to spot. Each is a static reference and
    /// starts as null.
    /// </summary>
    public static cWaypointData rAshwick_Jospeth;
    /// <summary>
    /// Each leisure field sits right after its work partner, matching the consecutive pair of
    /// indices the two get in loadDatabase.
    /// </summary>
    public static cWaypointData rAshwick_Jospeth_DayOffLeisure;
    public static cWaypointData rAshwick_Foddy;
    public static cWaypointData rAshwick_Foddy_DayOffLeisure;
    public static cWaypointData rAshwick_Henroth;
    public static cWaypointData rAshwick_Henroth_DayOffLeisure;
    public static cWaypointData rAshwick_AMourey;
    public static cWaypointData rAshwick_AMourey_DayOffLeisure;
    public static cWaypointData rAshwick_WizardessJimeah;
    public static cWaypointData rAshwick_WizardessJimeah_DayOffLeisure;
    public static cWaypointData rAshwick_Flien;
    public static cWaypointData rAshwick_Charloenne;
    public static cWaypointData rAshwick_Kathein;
    /// <summary>
    /// Registered at index 13, with the next field at 14. Index 14 is the one entry in the table
    /// that carries an arrival-at-end action.
    /// </summary>
    public static cWaypointData rAshwick_Flien_Intro;
    public static cWaypointData rAshwick_Flien_Intro_PlayerRoute;
    /// <summary>
    /// This name has no GoToWork suffix, yet it is still registered through cr_Work at index 15,
    /// with its leisure partner at 16.
    /// </summary>
    public static cWaypointData rFirlun_FishyTim_Night;
    public static cWaypointData rFirlun_FishyTim_DayOffLeisure;
    public static cWaypointData rFirlun_Hoppson_GoToWork;
    public static cWaypointData rFirlun_Hoppson_DayOffLeisure;
    public static cWaypointData rFirlun_Milland_GoToWork;
    public static cWaypointData rFirlun_Milland_DayOffLeisure;
    public static cWaypointData rFirlun_Coswin_GoToWork;
    public static cWaypointData rFirlun_Coswin_DayOffLeisure;
    public static cWaypointData rFirlun_Rilleno_GoToWork;
    public static cWaypointData rFirlun_Rilleno_DayOffLeisure;
    public static cWaypointData rElmson_GemmyLeGem_GoToWork;
    public static cWaypointData rElmson_GemmyLeGem_DayOffLeisure;
    public static cWaypointData rElmson_Winholo_GoToWork;
    public static cWaypointData rElmson_Winholo_DayOffLeisure;
    public static cWaypointData rElmson_Pleon_GoToWork;
    public static cWaypointData rElmson_Pleon_DayOffLeisure;
    public static cWaypointData rElmson_Mitten_GoToWork;
    public static cWaypointData rElmson_Mitten_DayOffLeisure;
    public static cWaypointData rElmson_Vlendo_GoToWork;
    public static cWaypointData rElmson_Vlendo_DayOffLeisure;
    /// <summary>
    /// A single entry with no leisure partner, registered through cr_Leis at index 35.
    /// </summary>
    public static cWaypointData rElmson_Tonahd;
    public static cWaypointData rRhunden_SeasonySam_GoToWork;
    public static cWaypointData rRhunden_SeasonySam_DayOffLeisure;
    public static cWaypointData rRhunden_Troutman_GoToWork;
    public static cWaypointData rRhunden_Troutman_DayOffLeisure;
    public static cWaypointData rRhunden_Thenoth_GoToWork;
    public static cWaypointData rRhunden_Thenoth_DayOffLeisure;
    public static cWaypointData rRhunden_Firsteph_GoToWork;
    public static cWaypointData rRhunden_Firsteph_DayOffLeisure;
    public static cWaypointData rRhunden_Dlemnir_GoToWork;
    public static cWaypointData rRhunden_Dlemnir_DayOffLeisure;
    public static cWaypointData rRhunden_Chemson_GoToWork;
    public static cWaypointData rRhunden_Chemson_DayOffLeisure;
    public static cWaypointData rRhunden_Jheniver_GoToWork;
    public static cWaypointData rRhunden_Jheniver_DayOffLeisure;
    public static cWaypointData rRhunden_Poudlah_GoToWork;
    public static cWaypointData rRhunden_Poudlah_DayOffLeisure;
    /// <summary>
    /// These three single entries use cr_Work at indices 52 to 54, as the Holdune singles further
    /// down do. The Ashwick, Elmson and Lorwyck singles use cr_Leis instead.
    /// </summary>
    public static cWaypointData rRhunden_Blinmo;
    public static cWaypointData rRhunden_Cadty;
    public static cWaypointData rRhunden_Quiss;
    public static cWaypointData rHoldune_Pepyun_GoToWork;
    public static cWaypointData rHoldune_Pepyun_DayOffLeisure;
    public static cWaypointData rHoldune_Dlenfin_GoToWork;
    public static cWaypointData rHoldune_Dlenfin_DayOffLeisure;
    public static cWaypointData rHoldune_Slahsh_GoToWork;
    public static cWaypointData rHoldune_Slahsh_DayOffLeisure;
    public static cWaypointData rHoldune_Domyu_GoToWork;
    public static cWaypointData rHoldune_Domyu_DayOffLeisure;
    public static cWaypointData rHoldune_Yarrrn_GoToWork;
    public static cWaypointData rHoldune_Yarrrn_DayOffLeisure;
    public static cWaypointData rHoldune_Blossun_GoToWork;
    public static cWaypointData rHoldune_Blossun_DayOffLeisure;
    public static cWaypointData rHoldune_Cradley_GoToWork;
    public static cWaypointData rHoldune_Cradley_DayOffLeisure;
    /// <summary>
    /// Registered through cr_Work at indices 69 to 71, between the Cradley pair and the Mundurl
    /// pair.
    /// </summary>
    public static cWaypointData rHoldune_Satdy;
    public static cWaypointData rHoldune_Prylo;
    public static cWaypointData rHoldune_Crossi;
    public static cWaypointData rHoldune_Mundurl_GoToWork;
    public static cWaypointData rHoldune_Mundurl_DayOffLeisure;
    public static cWaypointData rHoldune_Ressem_GoToWork;
    public static cWaypointData rHoldune_Ressem_DayOffLeisure;
    public static cWaypointData rHoldune_Wetfish_GoToWork;
    public static cWaypointData rHoldune_Wetfish_DayOffLeisure;
    public static cWaypointData rHoldune_Dhortu_GoToWork;
    public static cWaypointData rHoldune_Dhortu_DayOffLeisure;
    public static cWaypointData rHoldune_Tranglin_GoToWork;
    public static cWaypointData rHoldune_Tranglin_DayOffLeisure;
    public static cWaypointData rHoldune_Nmolm_GoToWork;
    public static cWaypointData rHoldune_Nmolm_DayOffLeisure;
    public static cWaypointData rHoldune_Feelidne_GoToWork;
    public static cWaypointData rHoldune_Feelidne_DayOffLeisure;
    /// <summary>
    /// This pair is split across both wrappers: Vennbel goes through cr_Work at 86 and Flundy
    /// through cr_Leis at 87.
    /// </summary>
    public static cWaypointData rCoulstell_Vennbel;
    public static cWaypointData rCoulstell_Flundy;
    public static cWaypointData rLorwyck_FeastMaker_GoToWork;
    public static cWaypointData rLorwyck_FeastMaker_DayOffLeisure;
    public static cWaypointData rLorwyck_RoyalFish_GoToWork;
    public static cWaypointData rLorwyck_RoyalFish_DayOffLeisure;
    public static cWaypointData rLorwyck_Flelsin_GoToWork;
    public static cWaypointData rLorwyck_Flelsin_DayOffLeisure;
    public static cWaypointData rLorwyck_Werline_GoToWork;
    public static cWaypointData rLorwyck_Werline_DayOffLeisure;
    public static cWaypointData rLorwyck_Onnagr_GoToWork;
    public static cWaypointData rLorwyck_Onnagr_DayOffLeisure;
    public static cWaypointData rLorwyck_Juntilf_GoToWork;
    public static cWaypointData rLorwyck_Juntilf_DayOffLeisure;
    public static cWaypointData rLorwyck_Drengal_GoToWork;
    public static cWaypointData rLorwyck_Drengal_DayOffLeisure;
    public static cWaypointData rLorwyck_Quen_GoToWork;
    public static cWaypointData rLorwyck_Quen_DayOffLeisure;
    public static cWaypointData rLorwyck_Lendry_GoToWork;
    public static cWaypointData rLorwyck_Lendry_DayOffLeisure;
    public static cWaypointData rLorwyck_Ilsul_GoToWork;
    public static cWaypointData rLorwyck_Ilsul_DayOffLeisure;
    /// <summary>
    /// The last nine fields, Yunrul through Khennle, are single entries registered through cr_Leis
    /// at indices 108 to 116.
    /// </summary>
    public static cWaypointData rLorwyck_Yunrul;
    public static cWaypointData rLorwyck_Yenderh;
    public static cWaypointData rLorwyck_Relhin;
    public static cWaypointData rLorwyck_Fielsin;
    public static cWaypointData rLorwyck_Betrie;
    public static cWaypointData rLorwyck_Leatle;
    public static cWaypointData rLorwyck_Plonbun;
    /// <summary>
    /// Still registered at index 115. Every index is written out explicitly, so taking this call
    /// out would not renumber Khennle at 116 or any other entry.
    /// </summary>
    public static cWaypointData rLorwyck_Nihj__NOTUSEDANYMORE;
    public static cWaypointData rLorwyck_Khennle;

    /// <summary>
    /// Stores this object in the base class's mInstance. Constructing a second DBWaypointTQ
    /// replaces the stored one.
    /// </summary>
    public DBWaypointTQ() {
        mInstance = this;
    }



    //Super important that the 'index' parameter matches the index order to where they are stored, otherwise the indexes WILL break

    public override void loadDatabase()
    {
        // Sets capacity for indices 0 to 119. The calls below use 0 to 116, so three more indices
        // can be added before this number has to be raised along with them.
        setArraySize(120);


        // Each call passes the slot index, the map index (0 for every entry here), the static
        // field to fill, and the two arrival actions. Traced: this line runs DBWaypoint.cr(0, 0,
        // ref rAshwick_Jospeth, 0, "", 1, 3, 6, 7, null, null, null).
        cr_Work(       0    , 0      , ref rAshwick_Jospeth                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Most characters appear as a work entry through cr_Work, immediately followed by a
        // DayOffLeisure entry through cr_Leis. This line expands to the same DBWaypoint.cr call as
        // the line above, except that 4 and 8 stand where 3 and 7 were.
        cr_Leis(       1    , 0      , ref rAshwick_Jospeth_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       2    , 0      , ref rAshwick_Foddy                        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       3    , 0      , ref rAshwick_Foddy_DayOffLeisure          , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       4    , 0      , ref rAshwick_Henroth                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       5    , 0      , ref rAshwick_Henroth_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       6    , 0      , ref rAshwick_AMourey                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       7    , 0      , ref rAshwick_AMourey_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       8    , 0      , ref rAshwick_WizardessJimeah              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       9    , 0      , ref rAshwick_WizardessJimeah_DayOffLeisure , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Flien, Charloenne and Kathein at 10 to 12 break the pairing: each is a single entry, and
        // each goes through cr_Leis.
        cr_Leis(       10   , 0      , ref rAshwick_Flien                        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       11   , 0      , ref rAshwick_Charloenne                   , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       12   , 0      , ref rAshwick_Kathein                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       13   , 0      , ref rAshwick_Flien_Intro                  , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // The only non-null action in the table. The cAction is built now, during loading, and
        // passed as the arrival-at-end argument. C# reads DBCharacterTQ.rAshwick_Ghenril at this
        // moment, so that database must already have filled the field for the action to receive
        // that character.
        cr_Leis(       14   , 0      , ref rAshwick_Flien_Intro_PlayerRoute      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: cAction.crChaarcter_ForceSpeakTo(DBCharacterTQ.rAshwick_Ghenril, false));
        // Firlun fills 15 to 24 with five work-then-leisure pairs.
        cr_Work(       15   , 0      , ref rFirlun_FishyTim_Night                , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       16   , 0      , ref rFirlun_FishyTim_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Pairs from here on start at odd indices because the five Ashwick singles at 10 to 14
        // shifted the parity.
        cr_Work(       17   , 0      , ref rFirlun_Hoppson_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       18   , 0      , ref rFirlun_Hoppson_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       19   , 0      , ref rFirlun_Milland_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       20   , 0      , ref rFirlun_Milland_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // The two actions are passed by name, but the first three arguments are positional and
        // must stay in index, map index, field order.
        cr_Work(       21   , 0      , ref rFirlun_Coswin_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       22   , 0      , ref rFirlun_Coswin_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       23   , 0      , ref rFirlun_Rilleno_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       24   , 0      , ref rFirlun_Rilleno_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Elmson pairs occupy 25 to 34, followed by the single Tonahd entry at 35.
        cr_Work(       25   , 0      , ref rElmson_GemmyLeGem_GoToWork           , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       26   , 0      , ref rElmson_GemmyLeGem_DayOffLeisure      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       27   , 0      , ref rElmson_Winholo_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       28   , 0      , ref rElmson_Winholo_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       29   , 0      , ref rElmson_Pleon_GoToWork                , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       30   , 0      , ref rElmson_Pleon_DayOffLeisure           , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       31   , 0      , ref rElmson_Mitten_GoToWork               , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       32   , 0      , ref rElmson_Mitten_DayOffLeisure          , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       33   , 0      , ref rElmson_Vlendo_GoToWork               , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       34   , 0      , ref rElmson_Vlendo_DayOffLeisure          , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       35   , 0      , ref rElmson_Tonahd                        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Rhunden runs from 36 to 54: eight work-then-leisure pairs, then three single work
        // entries.
        cr_Work(       36   , 0      , ref rRhunden_SeasonySam_GoToWork          , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       37   , 0      , ref rRhunden_SeasonySam_DayOffLeisure     , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       38   , 0      , ref rRhunden_Troutman_GoToWork            , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       39   , 0      , ref rRhunden_Troutman_DayOffLeisure       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       40   , 0      , ref rRhunden_Thenoth_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       41   , 0      , ref rRhunden_Thenoth_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       42   , 0      , ref rRhunden_Firsteph_GoToWork            , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       43   , 0      , ref rRhunden_Firsteph_DayOffLeisure       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       44   , 0      , ref rRhunden_Dlemnir_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       45   , 0      , ref rRhunden_Dlemnir_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       46   , 0      , ref rRhunden_Chemson_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       47   , 0      , ref rRhunden_Chemson_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       48   , 0      , ref rRhunden_Jheniver_GoToWork            , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       49   , 0      , ref rRhunden_Jheniver_DayOffLeisure       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       50   , 0      , ref rRhunden_Poudlah_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       51   , 0      , ref rRhunden_Poudlah_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // These go through cr_Work even though none has a GoToWork suffix or a leisure partner.
        cr_Work(       52   , 0      , ref rRhunden_Blinmo                       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       53   , 0      , ref rRhunden_Cadty                        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       54   , 0      , ref rRhunden_Quiss                        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Holdune is the longest run, 55 to 85: seven pairs, the three single work entries at 69
        // to 71, then seven more pairs.
        cr_Work(       55   , 0      , ref rHoldune_Pepyun_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       56   , 0      , ref rHoldune_Pepyun_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       57   , 0      , ref rHoldune_Dlenfin_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       58   , 0      , ref rHoldune_Dlenfin_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       59   , 0      , ref rHoldune_Slahsh_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       60   , 0      , ref rHoldune_Slahsh_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       61   , 0      , ref rHoldune_Domyu_GoToWork               , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       62   , 0      , ref rHoldune_Domyu_DayOffLeisure          , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       63   , 0      , ref rHoldune_Yarrrn_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       64   , 0      , ref rHoldune_Yarrrn_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       65   , 0      , ref rHoldune_Blossun_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       66   , 0      , ref rHoldune_Blossun_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       67   , 0      , ref rHoldune_Cradley_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       68   , 0      , ref rHoldune_Cradley_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Same shape as the Rhunden singles: cr_Work with no leisure partner.
        cr_Work(       69   , 0      , ref rHoldune_Satdy                        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       70   , 0      , ref rHoldune_Prylo                        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       71   , 0      , ref rHoldune_Crossi                       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       72   , 0      , ref rHoldune_Mundurl_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       73   , 0      , ref rHoldune_Mundurl_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       74   , 0      , ref rHoldune_Ressem_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       75   , 0      , ref rHoldune_Ressem_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       76   , 0      , ref rHoldune_Wetfish_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       77   , 0      , ref rHoldune_Wetfish_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       78   , 0      , ref rHoldune_Dhortu_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       79   , 0      , ref rHoldune_Dhortu_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       80   , 0      , ref rHoldune_Tranglin_GoToWork            , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       81   , 0      , ref rHoldune_Tranglin_DayOffLeisure       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       82   , 0      , ref rHoldune_Nmolm_GoToWork               , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       83   , 0      , ref rHoldune_Nmolm_DayOffLeisure          , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       84   , 0      , ref rHoldune_Feelidne_GoToWork            , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       85   , 0      , ref rHoldune_Feelidne_DayOffLeisure       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       86   , 0      , ref rCoulstell_Vennbel                    , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       87   , 0      , ref rCoulstell_Flundy                    , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Lorwyck fills 88 to 116: ten work-then-leisure pairs up to 107, then nine single leisure
        // entries.
        cr_Work(       88   , 0      , ref rLorwyck_FeastMaker_GoToWork          , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       89   , 0      , ref rLorwyck_FeastMaker_DayOffLeisure     , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       90   , 0      , ref rLorwyck_RoyalFish_GoToWork           , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       91   , 0      , ref rLorwyck_RoyalFish_DayOffLeisure      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       92   , 0      , ref rLorwyck_Flelsin_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       93   , 0      , ref rLorwyck_Flelsin_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       94   , 0      , ref rLorwyck_Werline_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       95   , 0      , ref rLorwyck_Werline_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       96   , 0      , ref rLorwyck_Onnagr_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       97   , 0      , ref rLorwyck_Onnagr_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       98   , 0      , ref rLorwyck_Juntilf_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       99   , 0      , ref rLorwyck_Juntilf_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       100  , 0      , ref rLorwyck_Drengal_GoToWork             , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       101  , 0      , ref rLorwyck_Drengal_DayOffLeisure        , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       102  , 0      , ref rLorwyck_Quen_GoToWork                , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       103  , 0      , ref rLorwyck_Quen_DayOffLeisure           , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       104  , 0      , ref rLorwyck_Lendry_GoToWork              , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       105  , 0      , ref rLorwyck_Lendry_DayOffLeisure         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Work(       106  , 0      , ref rLorwyck_Ilsul_GoToWork               , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       107  , 0      , ref rLorwyck_Ilsul_DayOffLeisure          , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       108  , 0      , ref rLorwyck_Yunrul                       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       109  , 0      , ref rLorwyck_Yenderh                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       110  , 0      , ref rLorwyck_Relhin                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       111  , 0      , ref rLorwyck_Fielsin                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       112  , 0      , ref rLorwyck_Betrie                       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       113  , 0      , ref rLorwyck_Leatle                       , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       114  , 0      , ref rLorwyck_Plonbun                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        cr_Leis(       115  , 0      , ref rLorwyck_Nihj__NOTUSEDANYMORE         , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // The highest index in the table; the next entry added would take 117.
        cr_Leis(       116  , 0      , ref rLorwyck_Khennle                      , onComplete_ArrivedAtStart: null   , onComplete_ArrivedAtEnd: null);
        // Called once, after the last registration, so it covers the whole table. The log line
        // that follows reports mTotal as it stands after this call.
        completeLoadDatabase();
        cUtil.log("Database Waypoint TQ loaded! Total=" + mTotal);
    }


    /// <summary>
    /// Preset for work entries. It forwards every caller argument unchanged, supplies 0, an empty
    /// string, 1, 3, 6 and 7 in between, and adds a final null after the two actions. wpIn is a ref
    /// parameter passed on as ref, so an assignment inside DBWaypoint.cr lands in the caller's
    /// static field itself.
    /// </summary>
    public void cr_Work(int indexIn, int mapIndexIn, ref cWaypointData wpIn, cAction onComplete_ArrivedAtStart = null, cAction onComplete_ArrivedAtEnd = null)
    {
        DBWaypoint.cr(indexIn, mapIndexIn, ref wpIn, 0, "", 1, 3, 6, 7, onComplete_ArrivedAtStart, onComplete_ArrivedAtEnd, null);
    }

    /// <summary>
    /// Preset for leisure entries, identical to cr_Work except that 4 and 8 replace 3 and 7. Moving
    /// an entry between the two wrappers changes only those two values, and editing a number here
    /// changes every entry built with this wrapper.
    /// </summary>
    public void cr_Leis(int indexIn, int mapIndexIn, ref cWaypointData wpIn, cAction onComplete_ArrivedAtStart = null, cAction onComplete_ArrivedAtEnd = null)
    {
        // Traced for index 14, this becomes DBWaypoint.cr(14, 0, ref
        // rAshwick_Flien_Intro_PlayerRoute, 0, "", 1, 4, 6, 8, null, the ForceSpeakTo action,
        // null). It is the one call where the eleventh argument is not null.
        DBWaypoint.cr(indexIn, mapIndexIn, ref wpIn, 0, "", 1, 4, 6, 8, onComplete_ArrivedAtStart, onComplete_ArrivedAtEnd, null);
    }
}
