/*
 * Seeds PlayerPrefs with default values once, when Start runs and the integer stored under
 * "saveMe" is not 1. The guarded block writes 63 integer keys through a loop and 210 float keys
 * one call at a time, then sets "saveMe" to 1. Later runs skip the block and keep whatever the
 * rest of the game has stored since. Every key is overwritten, not merged, so if the flag is
 * cleared or set to another value, the next Start resets all of them. PlayerPrefs is the only
 * shared state, and nothing here reads the seeded values back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no fields, and its only work happens in Start, which Unity calls once per enabled instance
/// before that instance's first Update. With more than one instance, only the first Start to run
/// finds the flag unset and writes the defaults; the rest read 1 and return at once.
/// </summary>
public class TestMe : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install the test passes.
        // It also passes for any stored value other than 1, such as 2 or -1, which would rewrite
        // every default below.
        if (PlayerPrefs.GetInt("saveMe") != 1){
            // The bound is inclusive, so i runs from 0 through 20 and each prefix gets 21 keys.
            // Names are plain concatenation with no separator: i = 0 gives "AchS10", i = 7 gives
            // "AchS17", and i = 20 gives "AchS120". Because each suffix differs within a prefix
            // and the prefixes differ, none of the 63 names collide.
            for(int i = 0; i <= 20; i++){
                // Each pass writes all three prefixes at the same index, so after the loop all 63
                // integers read back as 0.
                PlayerPrefs.SetInt("AchS1" + i.ToString(), 0);
                PlayerPrefs.SetInt("AchS2" + i.ToString(), 0);
                PlayerPrefs.SetInt("AchS3" + i.ToString(), 0);
            }
            
            // Each float group below uses one prefix with suffixes 1 to 10, with no index 0 and no
            // loop. Adding a group means adding ten calls. A missed line leaves that key absent,
            // so GetFloat returns its caller's default (0 unless one is given) instead of 1000.
            PlayerPrefs.SetFloat("s1", 1000);
            PlayerPrefs.SetFloat("s2", 1000);
            PlayerPrefs.SetFloat("s3", 1000);
            PlayerPrefs.SetFloat("s4", 1000);
            PlayerPrefs.SetFloat("s5", 1000);
            PlayerPrefs.SetFloat("s6", 1000);
            PlayerPrefs.SetFloat("s7", 1000);
            PlayerPrefs.SetFloat("s8", 1000);
            PlayerPrefs.SetFloat("s9", 1000);
            PlayerPrefs.SetFloat("s10", 1000);

            // Prefixes are matched as whole strings, so "AfC1" and "AfC10" are separate keys, and
            // neither is related to the earlier "s1".
            PlayerPrefs.SetFloat("AfC1", 1000);
            PlayerPrefs.SetFloat("AfC2", 1000);
            PlayerPrefs.SetFloat("AfC3", 1000);
            PlayerPrefs.SetFloat("AfC4", 1000);
            PlayerPrefs.SetFloat("AfC5", 1000);
            PlayerPrefs.SetFloat("AfC6", 1000);
            PlayerPrefs.SetFloat("AfC7", 1000);
            PlayerPrefs.SetFloat("AfC8", 1000);
            PlayerPrefs.SetFloat("AfC9", 1000);
            PlayerPrefs.SetFloat("AfC10", 1000);

            PlayerPrefs.SetFloat("AfE1", 1000);
            PlayerPrefs.SetFloat("AfE2", 1000);
            PlayerPrefs.SetFloat("AfE3", 1000);
            PlayerPrefs.SetFloat("AfE4", 1000);
            PlayerPrefs.SetFloat("AfE5", 1000);
            PlayerPrefs.SetFloat("AfE6", 1000);
            PlayerPrefs.SetFloat("AfE7", 1000);
            PlayerPrefs.SetFloat("AfE8", 1000);
            PlayerPrefs.SetFloat("AfE9", 1000);
            PlayerPrefs.SetFloat("AfE10", 1000);

            PlayerPrefs.SetFloat("AfS1", 1000);
            PlayerPrefs.SetFloat("AfS2", 1000);
            PlayerPrefs.SetFloat("AfS3", 1000);
            PlayerPrefs.SetFloat("AfS4", 1000);
            PlayerPrefs.SetFloat("AfS5", 1000);
            PlayerPrefs.SetFloat("AfS6", 1000);
            PlayerPrefs.SetFloat("AfS7", 1000);
            PlayerPrefs.SetFloat("AfS8", 1000);
            PlayerPrefs.SetFloat("AfS9", 1000);
            PlayerPrefs.SetFloat("AfS10", 1000);

            PlayerPrefs.SetFloat("AfW1", 1000);
            PlayerPrefs.SetFloat("AfW2", 1000);
            PlayerPrefs.SetFloat("AfW3", 1000);
            PlayerPrefs.SetFloat("AfW4", 1000);
            PlayerPrefs.SetFloat("AfW5", 1000);
            PlayerPrefs.SetFloat("AfW6", 1000);
            PlayerPrefs.SetFloat("AfW7", 1000);
            PlayerPrefs.SetFloat("AfW8", 1000);
            PlayerPrefs.SetFloat("AfW9", 1000);
            PlayerPrefs.SetFloat("AfW10", 1000);

            // Twenty-one groups of ten give 210 float keys in all, each set to 1000.
            PlayerPrefs.SetFloat("AmN1", 1000);
            PlayerPrefs.SetFloat("AmN2", 1000);
            PlayerPrefs.SetFloat("AmN3", 1000);
            PlayerPrefs.SetFloat("AmN4", 1000);
            PlayerPrefs.SetFloat("AmN5", 1000);
            PlayerPrefs.SetFloat("AmN6", 1000);
            PlayerPrefs.SetFloat("AmN7", 1000);
            PlayerPrefs.SetFloat("AmN8", 1000);
            PlayerPrefs.SetFloat("AmN9", 1000);
            PlayerPrefs.SetFloat("AmN10", 1000);

            PlayerPrefs.SetFloat("AmC1", 1000);
            PlayerPrefs.SetFloat("AmC2", 1000);
            PlayerPrefs.SetFloat("AmC3", 1000);
            PlayerPrefs.SetFloat("AmC4", 1000);
            PlayerPrefs.SetFloat("AmC5", 1000);
            PlayerPrefs.SetFloat("AmC6", 1000);
            PlayerPrefs.SetFloat("AmC7", 1000);
            PlayerPrefs.SetFloat("AmC8", 1000);
            PlayerPrefs.SetFloat("AmC9", 1000);
            PlayerPrefs.SetFloat("AmC10", 1000);

            PlayerPrefs.SetFloat("AmS1", 1000);
            PlayerPrefs.SetFloat("AmS2", 1000);
            PlayerPrefs.SetFloat("AmS3", 1000);
            PlayerPrefs.SetFloat("AmS4", 1000);
            PlayerPrefs.SetFloat("AmS5", 1000);
            PlayerPrefs.SetFloat("AmS6", 1000);
            PlayerPrefs.SetFloat("AmS7", 1000);
            PlayerPrefs.SetFloat("AmS8", 1000);
            PlayerPrefs.SetFloat("AmS9", 1000);
            PlayerPrefs.SetFloat("AmS10", 1000);

            // A reader must use the exact spelling; "EN01" is not the same key as "EN1".
            PlayerPrefs.SetFloat("EN1", 1000);
            PlayerPrefs.SetFloat("EN2", 1000);
            PlayerPrefs.SetFloat("EN3", 1000);
            PlayerPrefs.SetFloat("EN4", 1000);
            PlayerPrefs.SetFloat("EN5", 1000);
            PlayerPrefs.SetFloat("EN6", 1000);
            PlayerPrefs.SetFloat("EN7", 1000);
            PlayerPrefs.SetFloat("EN8", 1000);
            PlayerPrefs.SetFloat("EN9", 1000);
            PlayerPrefs.SetFloat("EN10", 1000);

            PlayerPrefs.SetFloat("EC1", 1000);
            PlayerPrefs.SetFloat("EC2", 1000);
            PlayerPrefs.SetFloat("EC3", 1000);
            PlayerPrefs.SetFloat("EC4", 1000);
            PlayerPrefs.SetFloat("EC5", 1000);
            PlayerPrefs.SetFloat("EC6", 1000);
            PlayerPrefs.SetFloat("EC7", 1000);
            PlayerPrefs.SetFloat("EC8", 1000);
            PlayerPrefs.SetFloat("EC9", 1000);
            PlayerPrefs.SetFloat("EC10", 1000);

            PlayerPrefs.SetFloat("EE1", 1000);
            PlayerPrefs.SetFloat("EE2", 1000);
            PlayerPrefs.SetFloat("EE3", 1000);
            PlayerPrefs.SetFloat("EE4", 1000);
            PlayerPrefs.SetFloat("EE5", 1000);
            PlayerPrefs.SetFloat("EE6", 1000);
            PlayerPrefs.SetFloat("EE7", 1000);
            PlayerPrefs.SetFloat("EE8", 1000);
            PlayerPrefs.SetFloat("EE9", 1000);
            PlayerPrefs.SetFloat("EE10", 1000);

            // The f suffix here and in the next group makes no difference: the int literal 1000
            // used elsewhere converts implicitly to the same float, 1000f.
            PlayerPrefs.SetFloat("ES1", 1000f);
            PlayerPrefs.SetFloat("ES2", 1000f);
            PlayerPrefs.SetFloat("ES3", 1000f);
            PlayerPrefs.SetFloat("ES4", 1000f);
            PlayerPrefs.SetFloat("ES5", 1000f);
            PlayerPrefs.SetFloat("ES6", 1000f);
            PlayerPrefs.SetFloat("ES7", 1000f);
            PlayerPrefs.SetFloat("ES8", 1000f);
            PlayerPrefs.SetFloat("ES9", 1000f);
            PlayerPrefs.SetFloat("ES10", 1000f);

            PlayerPrefs.SetFloat("EW1", 1000f);
            PlayerPrefs.SetFloat("EW2", 1000f);
            PlayerPrefs.SetFloat("EW3", 1000f);
            PlayerPrefs.SetFloat("EW4", 1000f);
            PlayerPrefs.SetFloat("EW5", 1000f);
            PlayerPrefs.SetFloat("EW6", 1000f);
            PlayerPrefs.SetFloat("EW7", 1000f);
            PlayerPrefs.SetFloat("EW8", 1000f);
            PlayerPrefs.SetFloat("EW9", 1000f);
            PlayerPrefs.SetFloat("EW10", 1000f);

            PlayerPrefs.SetFloat("AN1", 1000);
            PlayerPrefs.SetFloat("AN2", 1000);
            PlayerPrefs.SetFloat("AN3", 1000);
            PlayerPrefs.SetFloat("AN4", 1000);
            PlayerPrefs.SetFloat("AN5", 1000);
            PlayerPrefs.SetFloat("AN6", 1000);
            PlayerPrefs.SetFloat("AN7", 1000);
            PlayerPrefs.SetFloat("AN8", 1000);
            PlayerPrefs.SetFloat("AN9", 1000);
            PlayerPrefs.SetFloat("AN10", 1000);

            PlayerPrefs.SetFloat("AC1", 1000);
            PlayerPrefs.SetFloat("AC2", 1000);
            PlayerPrefs.SetFloat("AC3", 1000);
            PlayerPrefs.SetFloat("AC4", 1000);
            PlayerPrefs.SetFloat("AC5", 1000);
            PlayerPrefs.SetFloat("AC6", 1000);
            PlayerPrefs.SetFloat("AC7", 1000);
            PlayerPrefs.SetFloat("AC8", 1000);
            PlayerPrefs.SetFloat("AC9", 1000);
            PlayerPrefs.SetFloat("AC10", 1000);

            PlayerPrefs.SetFloat("AE1", 1000);
            PlayerPrefs.SetFloat("AE2", 1000);
            PlayerPrefs.SetFloat("AE3", 1000);
            PlayerPrefs.SetFloat("AE4", 1000);
            PlayerPrefs.SetFloat("AE5", 1000);
            PlayerPrefs.SetFloat("AE6", 1000);
            PlayerPrefs.SetFloat("AE7", 1000);
            PlayerPrefs.SetFloat("AE8", 1000);
            PlayerPrefs.SetFloat("AE9", 1000);
            PlayerPrefs.SetFloat("AE10", 1000);

            PlayerPrefs.SetFloat("AS1", 1000);
            PlayerPrefs.SetFloat("AS2", 1000);
            PlayerPrefs.SetFloat("AS3", 1000);
            PlayerPrefs.SetFloat("AS4", 1000);
            PlayerPrefs.SetFloat("AS5", 1000);
            PlayerPrefs.SetFloat("AS6", 1000);
            PlayerPrefs.SetFloat("AS7", 1000);
            PlayerPrefs.SetFloat("AS8", 1000);
            PlayerPrefs.SetFloat("AS9", 1000);
            PlayerPrefs.SetFloat("AS10", 1000);

            PlayerPrefs.SetFloat("AW1", 1000);
            PlayerPrefs.SetFloat("AW2", 1000);
            PlayerPrefs.SetFloat("AW3", 1000);
            PlayerPrefs.SetFloat("AW4", 1000);
            PlayerPrefs.SetFloat("AW5", 1000);
            PlayerPrefs.SetFloat("AW6", 1000);
            PlayerPrefs.SetFloat("AW7", 1000);
            PlayerPrefs.SetFloat("AW8", 1000);
            PlayerPrefs.SetFloat("AW9", 1000);
            PlayerPrefs.SetFloat("AW10", 1000);

            // "ASE" is its own prefix, so "ASE1" does not clash with "AS1" from the earlier group,
            // and "AS10" does not clash with anything here.
            PlayerPrefs.SetFloat("ASE1", 1000);
            PlayerPrefs.SetFloat("ASE2", 1000);
            PlayerPrefs.SetFloat("ASE3", 1000);
            PlayerPrefs.SetFloat("ASE4", 1000);
            PlayerPrefs.SetFloat("ASE5", 1000);
            PlayerPrefs.SetFloat("ASE6", 1000);
            PlayerPrefs.SetFloat("ASE7", 1000);
            PlayerPrefs.SetFloat("ASE8", 1000);
            PlayerPrefs.SetFloat("ASE9", 1000);
            PlayerPrefs.SetFloat("ASE10", 1000);

            PlayerPrefs.SetFloat("Au1", 1000);
            PlayerPrefs.SetFloat("Au2", 1000);
            PlayerPrefs.SetFloat("Au3", 1000);
            PlayerPrefs.SetFloat("Au4", 1000);
            PlayerPrefs.SetFloat("Au5", 1000);
            PlayerPrefs.SetFloat("Au6", 1000);
            PlayerPrefs.SetFloat("Au7", 1000);
            PlayerPrefs.SetFloat("Au8", 1000);
            PlayerPrefs.SetFloat("Au9", 1000);
            PlayerPrefs.SetFloat("Au10", 1000);

            // This is the last group before the flag. Any key added later should still come before
            // the flag, so that the flag keeps meaning every default was written.
            PlayerPrefs.SetFloat("Oc1", 1000);
            PlayerPrefs.SetFloat("Oc2", 1000);
            PlayerPrefs.SetFloat("Oc3", 1000);
            PlayerPrefs.SetFloat("Oc4", 1000);
            PlayerPrefs.SetFloat("Oc5", 1000);
            PlayerPrefs.SetFloat("Oc6", 1000);
            PlayerPrefs.SetFloat("Oc7", 1000);
            PlayerPrefs.SetFloat("Oc8", 1000);
            PlayerPrefs.SetFloat("Oc9", 1000);
            PlayerPrefs.SetFloat("Oc10", 1000);

            // The flag is written after all defaults, so the block counts as done only once every
            // key above has been set in this run. A later Start then reads 1 and skips the block.
            // Clearing this key, for example with PlayerPrefs.DeleteKey("saveMe") or DeleteAll,
            // brings the reset back on the next Start.
            PlayerPrefs.SetInt("saveMe", 1);
        }
    }
}
