/*
 * Lists interface languages with explicit numbers: real languages run from 0 to 25 without gaps,
 * and NotSet sits below them.
 */
using Newtonsoft.Json;

namespace IsoDesign.Data
{
    public enum Language
    {
        /// <summary>
        /// This value is negative, so it can't clash with any numbered language.
        /// </summary>
        NotSet = -1,
        German = 0,
        English = 1,
        Danish = 2,
        Spanish = 3,
        Italian = 4,
        Polish = 5,
        French = 6,
        Dutch = 7,
        Czech = 8,
        Hungarian = 9,
        Romanian = 10,
        Chinese = 11,
        Russian = 12,
        Korean = 13,
        Japanese = 14,
        Portugese=15,
        Finnisch=16,
        Croatian=17,
        Slovenian=18,
        Swedish=19,
        Bulgarian=20,
        Turkish=21,
        Greek=22,
        Slovakian=23,
        Estonian=24,
        Lithaunian=25
    }
}
