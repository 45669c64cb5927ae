using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Converts Myanmar text between Unicode and Zawgyi by running an ordered list of regex
/// replacements. Each rule sees the output of every earlier rule, so moving a rule changes the
/// results.
/// </summary>
public static class ZgConverter
{
    /// <summary>
    /// A list of rules containing regular expressions used to convert
    /// Unicode text to Zawgyi.
    /// </summary>
    static List<Rule> UniRules
    {
        // A new list is built on every access, so each conversion allocates and compiles every
        // rule again.
        get
        {
            List<Rule> rules = new List<Rule>();

            // Must run first: the kinzi rules further down match the ၤ produced here.
            rules.Add(new Rule("င်္", "ၤ")); //Use Kinzi, over ta

            rules.Add(new Rule("္တွ", "႖")); //TaWaCombo

            //Unicode to Zg specific rules
            //Why the need for these rules?  Because of ျွ
            //Unicode usage is: KhaDar(a+0)+SA+Ya+Wa+Htoe
            //Zawgyi is: KhaDar(a+1)+SA+Wa+Ya+Htoe
            rules.Add(new Rule("ါ်", "ၚ"));  //Tall-aa & Athat
            rules.Add(new Rule("ိံ", "ႎ"));  //Ii & anusway
            rules.Add(new Rule("၎င်း", "၎"));//Let's make this easier to work with

            rules.Add(new Rule("[ဥဉ](?=္)", "ၪ"));
            rules.Add(new Rule("ဉ(?=[ုူ])", "ဥ"));
            rules.Add(new Rule("[ဥဉ](?=[့]?[်])", "ဥ"));
            rules.Add(new Rule("ည(?=[္ွ])", "ၫ"));
            // When ိ is absent the optional group is empty, so $2 inserts nothing.
            rules.Add(new Rule("(္[က-အ])(ိ){0,1}ု", "$1$2ဳ"));
            rules.Add(new Rule("(္[က-အ])ူ", "$1ဴ"));
            rules.Add(new Rule("န(?=[ိီု်]?[ူွှု္])", "ႏ"));
            rules.Add(new Rule("န(?=်ု )", "ႏ"));
            rules.Add(new Rule("နြ", "ႏြ"));
            rules.Add(new Rule("္က", "ၠ"));
            rules.Add(new Rule("္ခ", "ၡ"));
            rules.Add(new Rule("္ဂ", "ၢ"));
            rules.Add(new Rule("္ဃ", "ၣ"));
            rules.Add(new Rule("္စ", "ၥ"));
            rules.Add(new Rule("္ဆ", "ၦ"));
            rules.Add(new Rule("္ဇ", "ၨ"));
            rules.Add(new Rule("္ဈ", "ၩ"));
            rules.Add(new Rule("္ဋ", "ၬ"));
            // Must stay ahead of the general ္ဌ rule below, which would otherwise consume the
            // stacked ဌ first.
            rules.Add(new Rule("ဋ္ဌ", "႒"));
            rules.Add(new Rule("္ဌ", "ၭ"));
            rules.Add(new Rule("ဍ္ဍ", "ၮ"));
            rules.Add(new Rule("ဍ္ဎ", "ၯ"));
            rules.Add(new Rule("္ဏ", "ၰ"));
            rules.Add(new Rule("္တ", "ၱ"));
            rules.Add(new Rule("္ထ", "ၳ"));
            rules.Add(new Rule("္ဒ", "ၵ"));
            rules.Add(new Rule("္ဓ", "ၶ"));
            rules.Add(new Rule("္[နႏ]", "ၷ"));
            rules.Add(new Rule("္ပ", "ၸ"));
            rules.Add(new Rule("္ဖ", "ၹ"));
            rules.Add(new Rule("္ဗ", "ၺ"));
            rules.Add(new Rule("္ဘ", "ၻ"));
            rules.Add(new Rule("္မ", "ၼ"));
            rules.Add(new Rule("္လ", "ႅ"));
            rules.Add(new Rule("ဿ", "ႆ"));
            rules.Add(new Rule("ွှ", "ႊ"));
            // These three run before the general kinzi move below, which would otherwise relocate
            // ၤ and leave these vowel pairs unmatched.
            rules.Add(new Rule("(ၤ)([က-အ])([ျြ]?)ိ", "$2$3ႋ"));
            rules.Add(new Rule("(ၤ)([က-အ])([ျြ]?)ီ", "$2$3ႌ"));
            rules.Add(new Rule("(ၤ)([က-အ])([ျြ]?)ံ", "$2$3ႍ"));
            // Moves kinzi after the consonant, any medial and any ေ. Example: ၤ + က + ေ becomes က
            // + ေ + ၤ.
            rules.Add(new Rule("(ၤ)([က-အ၀-၉])([ျြ]?)([ေ]?)", "$2$3$4$1"));
            rules.Add(new Rule("ရ(?=([ိီ]?)[ုူွႊ])", "႐"));
            rules.Add(new Rule("ဏ္ဍ", "႑"));
            rules.Add(new Rule("ဋ္ဋ", "႗"));

            //När-htoe combo
            rules.Add(new Rule("([က-အႏဩၮၯႆ႐႑႒႗])([ၠ-ၩၬၭၰ-ၼႅႊ])?([ျ-ှ]*)?ေ", "ေ$1$2$3"));
            rules.Add(new Rule("ြှ", "ြႇ"));
            // Puts ြ ahead of its consonant and any stacked letter that follows it.
            rules.Add(new Rule("([က-အႏဩ])([ၠ-ၩၬၭၰ-ၼႅ])?(ြ)", "$3$1$2"));

            //Zg specific rules
            rules.Add(new Rule(@"်", "္")); //Change asat over to lower
            rules.Add(new Rule(@"ျ", "်")); //Medial Ya over normally
            rules.Add(new Rule(@"ြ", "ျ")); //Medial Ra over normally
            rules.Add(new Rule(@"ွ", "ြ")); //Medial Wa over normally
            rules.Add(new Rule(@"ှ", "ွ")); //Medial Ha over normally

            rules.Add(new Rule("([^်ည])ွ([ိီ]?)ု", "$1ႈ$2"));
            rules.Add(new Rule("([ရ်ြႊႈ႐])([ူွ])?([ဲံ္ိီႋႌႍႎ]?)(ု)?့", "$1$2$3$4႕"));
            rules.Add(new Rule("([ုနူွ])([ဲံ္ိီႋႌႍႎ]?)့", "$1$2႔"));

            //Reorders multi-level utees for shae-htoe combos.
            rules.Add(new Rule("([ျ])([က-အ])([ႇ]?)([ံိီႋႌႍႎ]?)ု", "$1$2$3$4ဳ"));
            rules.Add(new Rule("([ျ])([က-အ])([ႇ]?)([ံိီႋႌႍႎ]?)ူ", "$1$2$3$4ဴ"));
            rules.Add(new Rule("([်ြညဈဋဌဍဠဥ])([ွ]?)([ံိီႋႌႍႎ]?)ု", "$1$2$3ဳ"));
            rules.Add(new Rule("([်ြညဈဋဌဍဠဥ])(ွ?)([ံိီႋႌႍႎ]?)ူ", "$1$2$3ဴ"));
            rules.Add(new Rule("([ညဠဉ])ွ", "$1ႇ"));
            rules.Add(new Rule("ွူ", "ႉ"));
            // ၾ is produced only for the listed consonants. The next three rules match ၾ, so they
            // must come after this one.
            rules.Add(new Rule("ျ([ကဃဆဏတထဘယလယသဟ])", "ၾ$1"));
            rules.Add(new Rule("ၾ([ကဃဆဏတထဘယလယသဟ])([ြႊ])([ဲံိီႋႌႍႎ])", @"ႄ$1$2$3"));
            rules.Add(new Rule("ၾ([ကဃဆဏတထဘယလယသဟ])([ြႊ])", @"ႂ$1$2"));
            rules.Add(new Rule("ၾ([ကဃဆဏတထဘယလယသဟ])([ဳဴ]?)([ဲံိီႋႌႍႎ])", @"ႀ$1$2$3"));
            // These three handle the ျ cases the ၾ rules left, and fall back to any consonant.
            rules.Add(new Rule("ျ([က-အ])([ြႊ])([ဲံိီႋႌႍႎ])", "ႃ$1$2$3"));
            rules.Add(new Rule("ျ([က-အ])([ြႊ])", "ႁ$1$2"));
            rules.Add(new Rule("ျ([က-အ])([ဳဴ]?)([ဲံိီႋႌႍႎ])", "ၿ$1$2$3"));

            rules.Add(new Rule("်ွ", "ွ်"));
            rules.Add(new Rule("်([ြႊ])", @"$1ၽ"));
            rules.Add(new Rule(@"([ဳဴ])(ံ?)႔", "$1$2႕"));

            //Dealing with English-isms
            rules.Add(new Rule("ႏၱ", "ႏၲ"));
            rules.Add(new Rule("([က-အ])([ၻၦ])ာ", "$1ာ$2"));
            rules.Add(new Rule(@"ာ([ၻၦ])့", "ာ$1႔"));


            // The digit ၇ becomes ရ only when a consonant with ္ or a vowel or medial sign
            // follows, so a standalone seven stays a digit.
            rules.Add(new Rule(@"၇((?=[က-အ]္)|(?=[ာ-ူဲံ-းြွ]))", "ရ"));


            return rules;
        }
    }


    /// <summary>
    /// A list of rules containing regular expressions that are used to
    /// convert text from Zawgyi to Unicode.
    /// </summary>
    static List<Rule> ZGRules
    {
        // Built fresh on every access, like the Unicode rule list.
        get
        {
            List<Rule> rules = new List<Rule>();

            // Runs first so later rules see at most one of each mark. Example: three ု in a row
            // become one.
            rules.Add(new Rule(@"([ိီွု့႕])\1+", "$1")); //String containing duplicate ိ , ီ , ွ , ု , ့ or ႕ , so delete all, but one.

            //Convert ZawGyi to Unicode. Text Editors use the 
            //latter, while keyboards use the former.
            rules.Add(new Rule(@"\u200B", ""));                //Zero length space.  Invisible in Unicode, so get rid of it.
            // Must precede the single-medial rules below, which would otherwise split this pair.
            rules.Add(new Rule(@"ွြ", "ႊ"));                   //MedialWa + MedialRa = MedialWaRa
            // Same chain as in the other direction: each output is the input of the rule before
            // it, so no character moves twice.
            rules.Add(new Rule(@"(ွ|ႇ)", "ှ"));                //MedialWa -> Medial Hah
            rules.Add(new Rule(@"ြ", "ွ"));                    //MedialRa -> MedialWa 
            rules.Add(new Rule(@"(ျ|ၾ|ၿ|ႀ|ႁ|ႂ|ႃ|ႄ)", "ြ")); //MedialYa -> MedialRa 
            rules.Add(new Rule(@"(်|ၽ)", "ျ"));                //Asat -> MedialYa
            rules.Add(new Rule(@"္", "်"));                    //Regular W -> Asat <-Done
            rules.Add(new Rule(@"(ၦ|ၧ)", "္ဆ"));              //Spesh:  8bff and 8c00 are variations, and map tp ဆ + MedialW + Asat in Uni
            rules.Add(new Rule(@"ၪ", "ဉ"));                    //Spesh: FBFE (ဥ))->ဉ : Special Tha -> Nya  
            rules.Add(new Rule(@"ၫ", "ည"));                    //Spesh: FBFB (ṅ)->ည : Special Nga -> Nya
            rules.Add(new Rule(@"ၬ", "္ဋ"));                   //Spesh: 8BE4 (Small Daa) ->ဋ
            rules.Add(new Rule(@"ၭ", "္ဌ"));                   //Spesh: FBEC (Small Tha) ->ဌ
            rules.Add(new Rule(@"ၮ", "ဍ္ဍ"));                  //Spesh: 8BE7 (Small Dda) ->ဍ + MedW + Asat
            rules.Add(new Rule(@"ၯ", "ဍ္ဎ"));                  //Spesh: 8BE8 (Small Ddha) ->ဍ + MedW + Asat
            rules.Add(new Rule(@"ၰ", "္ဏ"));                   //Spesh: FBDF (Small Nnha) -> ဏ
            rules.Add(new Rule(@"(ၱ|ၲ)", "္တ"));               //Spesh: 8BEF & 8BF0 (Small Taw) -> တ
            rules.Add(new Rule(@"ၠ", "္က"));                   //FBE0 (Small Ka)
            rules.Add(new Rule(@"ၡ", "္ခ"));                   //FBE1 (Small Kha)   Looks good
            rules.Add(new Rule(@"ၢ", "္ဂ"));                   //FBE2 (Small Ga)    Looks good
            rules.Add(new Rule(@"ၣ", "္ဃ"));                   //FBE3 (Small Gha)   Looks good
            rules.Add(new Rule(@"ၥ", "္စ"));                   //FBE5 (Small Ca)
            rules.Add(new Rule(@"ၨ", "္ဇ"));                   //FBE8 (Small Za)
            rules.Add(new Rule(@"ၩ", "္ဈ"));                   //FBE9 (Small Zha) 
            rules.Add(new Rule(@"(ၳ|ၴ)", "္ထ"));               //Spesh: 8BF3 & 8BF4 (Small Tha) --They look bad
            rules.Add(new Rule(@"ၵ", "္ဒ"));                   //FBF5 (Small Da)
            rules.Add(new Rule(@"ၶ", "္ဓ"));                   //FBF6 (Small Dha)
            rules.Add(new Rule(@"ၷ", "္န"));                   //FBF7 (Small Na)   Don't roundtrip to ೠ 
            rules.Add(new Rule(@"ၸ", "္ပ"));                   //FBF8 (Small Pa)
            rules.Add(new Rule(@"ၹ", "္ဖ"));                   //FBF9 (Small Pha)
            rules.Add(new Rule(@"ၺ", "္ဗ"));                   //FBFA (Small Ba)
            rules.Add(new Rule(@"ၼ", "္မ"));                   //FBFC (Small Ma)
            rules.Add(new Rule(@"ႅ", "္လ"));                   //100b  (Small La)

            //Swap Voweling utees
            rules.Add(new Rule(@"ဳ", "ု"));     //MonLehTone --> Nine
            rules.Add(new Rule(@"ဴ", "ူ"));     //JonLehTone --> Uu

            //Roundtrips between Ss and T+AT
            rules.Add(new Rule(@"ဿ", "ူ"));     //Spesh: SS --> T+AT
            rules.Add(new Rule(@"ႆ", "ဿ"));     //Spesh: thah-hmoot --> SS

            //Rules for anusway following a certain utee.
            rules.Add(new Rule(@"ံႈ", "ႈံ"));     //Spesh: dot below over hah after anusway

            //I hate unreadable Unicode with weird Ws
            rules.Add(new Rule(@"ႈ", "ှု"));
            rules.Add(new Rule(@"ႉ", "ှူ"));
            rules.Add(new Rule(@"ႊ", "ွှ"));
            rules.Add(new Rule(@"ျၤ", "ၤျ"));
            // Puts ြ back after its consonant before the kinzi rule below looks for consonant + ြ
            // + ၤ.
            rules.Add(new Rule(@"ြ([က-အ])(ၤ|ႋ)", "$1ြ$2"));


            //Use Kinzi, over ta
            rules.Add(new Rule("(ေ)?([က-အ၀-၉])(ြ)?ၤ", "င်္$1$2$3"));

            //Since screwing with the code above is frought with problems, we
            //will deal with errors here.
            rules.Add(new Rule("(ေ)?([က-အ])(ျ|ြ)?ႋ", "င်္$1$2$3ိ"));
            rules.Add(new Rule("(ေ)?([က-အ])(ျ)?ႌ", "င်္$1$2$3ီ"));
            rules.Add(new Rule("(ေ)?([က-အ])(ျ)?ႍ", "င်္$1$2$3ံ"));

            //Converts AnSwayII to utee forms
            rules.Add(new Rule(@"ႎ", "ိံ"));

            rules.Add(new Rule(@"ႏ", "န"));   //ೠ to Na 
            rules.Add(new Rule(@"႐", "ရ"));   //xAA0 to ರ
            rules.Add(new Rule(@"႑", "ဏ္ဍ"));
            rules.Add(new Rule(@"႒", "ဋ္ဌ"));

            //Rule to override the next rule
            rules.Add(new Rule("မာ(ၻ|႓)", "မ္ဘာ"));            //Monathap should look like this

            //Converts Monothap versions of Ba to Small Bha
            rules.Add(new Rule(@"(ၻ|႓)", "္ဘ"));

            //Converts OneUp versions of Far Left Utees to regular versions
            rules.Add(new Rule(@"(႔|႕)", "့"));
            rules.Add(new Rule(@"([က-အ])့ဲ", "$1ဲ့"));

            //Hanthawaddy support
            rules.Add(new Rule(@"႖", "္တွ"));   //Hanthawaddy special characters
            rules.Add(new Rule(@"႗", "ဋ္ဋ"));

            //Sanity check rules
            rules.Add(new Rule(@"ြ([က-အ])([က-အ])?", "$1ြ$2"));
            rules.Add(new Rule(@"([က-အ])ြ်", "ြ$1်"));

            rules.Add(new Rule(@"၇(?=[ာ-ူဲံ-းွး])", "ရ"));//ra-yit
            rules.Add(new Rule(@"ေ၇", "ေရ"));//ra-yit
            rules.Add(new Rule(@"၀(ီ|ု|ို|ူ|ံ|ွ|ှ)", "ဝ$1"));
            rules.Add(new Rule(@"([^၀၁၂၃၄၅၆၇၈၉])၀ါ", "$1ဝါ"));  //O-htoe + Tall-Aa = Wa, but it needs to be anchored byt nonnumerics
            rules.Add(new Rule(@"([၀၁၂၃၄၅၆၇၈၉])၀ါ(?!း)", "$1ဝါ"));  //O-htoe + Tall-Aa anchored to numerics
            // ^ anchors at the start of the whole input, not of each line, because no Multiline
            // option is passed.
            rules.Add(new Rule(@"^၀(?=ါ)", "ဝ"));         //Stand alone 0-Htoe.
            rules.Add(new Rule(@"၀ိ(?! ?/)", "ဝိ"));

            //Word final ^၀^
            rules.Add(new Rule(@"([^၀-၉])၀([^၀-၉ ]|[၊။])", "$1ဝ$2"));
            // With the next rule, catches a final ၀ before a line break or at the end of input. $
            // also matches before a trailing newline.
            rules.Add(new Rule(@"([^၀-၉])၀(?=[\f\n\r])", "$1ဝ"));
            rules.Add(new Rule(@"([^၀-၉])၀$", "$1ဝ"));

            //MonLulwyay
            rules.Add(new Rule(@"ေ([က-အဿ])(ှ)?(ျ)?", "$1$2$3ေ"));
            rules.Add(new Rule(@"([က-အ])ေ([ျြွှ]+)", "$1$2ေ"));

            rules.Add(new Rule(@"ဲွ", "ွဲ"));

            //Miscellaneous final fixes
            rules.Add(new Rule(@"([ိီ])ျ", "ျ$1"));
            rules.Add(new Rule(@"ွျ", "ျွ"));
            rules.Add(new Rule(@"့်", "့်"));
            rules.Add(new Rule(@"ု(ိ|ီ|ံ|့)ု", "ု$1"));
            rules.Add(new Rule(@"(ု|ူ)(ိ|ီ)", "$2$1"));
            rules.Add(new Rule(@"(ှ)(ျ|ြ)", "$2$1"));

            //Round Trip
            rules.Add(new Rule("ဥ(?=[့]?[်ာ])", "ဉ"));//ḏ လက္ခဏာ
            rules.Add(new Rule("ဦ", "ဦ"));
            rules.Add(new Rule("စျ", "ဈ"));
            rules.Add(new Rule(@"ံ(ု|ူ)", "$1ံ"));
            rules.Add(new Rule("ေ့ှ", "ှေ့"));
            rules.Add(new Rule("ေှာ", "ှော"));

            rules.Add(new Rule("ၚ", "ါ်"));
            rules.Add(new Rule("ေျှ", "ျှေ"));
            rules.Add(new Rule("(ိ|ီ)(ွ|ှ)", "$2$1"));

            rules.Add(new Rule("ာ္([က-အ])", "္$1ာ"));
            rules.Add(new Rule("္ြ်္([က-အ])", "်္$1ြ"));
            rules.Add(new Rule("ြ္([က-အ])", "္$1ြ"));
            rules.Add(new Rule("ံ္([က-အ])", "္$1ံ"));
            // Reverses the shortening done in the Unicode-to-Zawgyi rules.
            rules.Add(new Rule(@"၎", "၎င်း"));
            rules.Add(new Rule(@"၀(ါ|ာ|ံ)", "ဝ$1"));
            rules.Add(new Rule(@"ဥ္", "ဉ္"));

            //Zg
            rules.Add(new Rule(@"([က-အ])ြေွ", "$1ြွေ"));
            rules.Add(new Rule(@"([က-အ])ျေွ(ှ)?", "$1ျွ$2ေ"));
            rules.Add(new Rule(@"([က-အ])ွေျ", "$1ျွေ"));
            rules.Add(new Rule(@"([က-အ])ေ(္[က-အ])", "$1$2ေ"));
            rules.Add(new Rule(@"း်", "်း"));
            rules.Add(new Rule(@"ိ်|်ိ", "ိ"));
            rules.Add(new Rule(@"ို်", "ို"));
            rules.Add(new Rule(@" ့", "့"));
            rules.Add(new Rule(@"့ံ", "ံ့"));

            //Dedupe
            rules.Add(new Rule("[ိ]+", "ိ"));
            rules.Add(new Rule("[်]+", "်"));
            rules.Add(new Rule("[ွ]+", "ွ"));
            rules.Add(new Rule("[့]+", "့"));
            rules.Add(new Rule("[ီ]+", "ီ"));
            rules.Add(new Rule("ိီ|ီိ", "ီ"));
            rules.Add(new Rule("ုိ", "ို"));
            rules.Add(new Rule("့့", "့"));
            rules.Add(new Rule("ဲဲ", "ဲ"));
            rules.Add(new Rule("၄င်း", "၎င်း"));

            //Reorders
            rules.Add(new Rule(@"([ိီ])္([က-အ])", "္$2$1"));
            rules.Add(new Rule(@"(ြေ)္([က-အ])", "္$2$1"));
            rules.Add(new Rule(@"ံွ", "ွံ"));

            //English fixes
            rules.Add(new Rule(@"၇((?=[က-အ]်)|(?=[ာ-ူဲံ-းွှ]))", "ရ"));//ra-yit

            return rules;
        }
    }



    /// <summary>
    /// Converts Unicode Myanmar text to Zawgyi.
    /// </summary>
    /// <param name="Uni">The Unicode text to convert.</param>
    /// <returns>Unicode text converted to Zawgyi</returns>
    public static string Uni2ZG(string Uni)
    {
        return Convert(UniRules, Uni);
    }

    /// <summary>
    /// Convert Zawgyi Myanmar text to Unicode.
    /// </summary>
    /// <param name="ZG">The Zawgyi text to convert.</param>
    /// <returns>Zawgyi text converted to Unicode</returns>
    public static string ZG2Uni(string ZG)
    {
        return Convert(ZGRules, ZG);
    }

    static string Convert(List<Rule> Rules, string input)
    {
        foreach (Rule r in Rules)
        {
            // Compiled with default options on each call. A null input throws from Regex.Replace,
            // and an empty string comes back unchanged.
            input = new Regex(r.From).Replace(input, r.To); //Need new regex each time.
        }
        return input;
    }
}

/// <summary>
/// From is a .NET regex pattern. To is a replacement in which $n inserts a captured group, and a
/// group that did not match inserts nothing.
/// </summary>
class Rule
{
    public string From { get; set; }
    public string To { get; set; }

    public Rule(string _From, string _To)
    {
        this.From = _From;
        this.To = _To;
    }
}
