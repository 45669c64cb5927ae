/*
 * Switches the view between a main screen and an extra panel, and fills that panel with one button
 * per stored question. An answer for a question can then be shown in a text element.
 * OpenExtraContent flips the two screens, and only on opening does it walk the question array,
 * handing each index and question string to the button instantiator. A question button later calls
 * DisplayAnswer with the index it was given, which reads the answer array at that same index and
 * writes it into the answer text. The two string arrays are parallel: position i in one must
 * describe the same item as position i in the other, so both need the same length and the same
 * order. No other state is shared between the methods besides the serialized references and these
 * two arrays.
 */
using TMPro;
using UnityEngine;

/// <summary>
/// Unity component that owns the question and answer data and the show/hide logic for the extra
/// panel. All its references come from serialized fields set in the Inspector, so each one is null
/// until assigned there, and any method that touches an unassigned one throws when it runs.
/// </summary>
public class ExtraContentManager : MonoBehaviour
{
    /// <summary>
    /// Panel that gets toggled on and off. Its own active flag is the only state OpenExtraContent
    /// reads to decide whether to open or close, so no separate open/closed field exists to keep in
    /// sync.
    /// </summary>
    [SerializeField] private GameObject extraContent;
    /// <summary>
    /// Screen that is always set to the opposite state of the extra panel whenever OpenExtraContent
    /// runs, so after any call exactly one of the two is active.
    /// </summary>
    [SerializeField] private GameObject mainScreen;
    /// <summary>
    /// Receives a zero-based index and a question string for each entry in the question array. The
    /// index it is handed is the number DisplayAnswer later expects, so it has to travel with the
    /// button it creates.
    /// </summary>
    [SerializeField] private Torvitro.ButtonInstantiator buttonInstantiator;
    /// <summary>
    /// The extra panel's text that displays the answer to the clicked question.
    /// </summary>
    [SerializeField] private TextMeshProUGUI answerText;

    /// <summary>
    /// Unity calls this once before the first frame. The body is empty, so setup relies only on the
    /// serialized references and on the array initializers, which already ran when the component
    /// instance was constructed.
    /// </summary>
    void Start()
    {
    }

    /// <summary>
    /// Unity calls this every frame, but it does no work. Panel state changes only through explicit
    /// calls to OpenExtraContent.
    /// </summary>
    void Update()
    {
    }

    /// <summary>
    /// Takes no arguments, so it can be bound directly as a UI event handler. Each call flips the
    /// state. If the panel is open it closes and the main screen returns. Otherwise the panel
    /// opens, the main screen hides and the question buttons are built. Two calls in a row
    /// therefore return to the starting view, but each opening builds the buttons again.
    /// </summary>
    public void OpenExtraContent()
    {
        // activeSelf reflects only this object's own flag, not whether its parents are active. If
        // a parent is inactive, the panel can read as open while not visible, and this call then
        // takes the closing branch.
        if (extraContent.activeSelf)
        {
            // Closing branch: hide the panel first, then restore the main screen. No buttons are
            // built on this path.
            extraContent.SetActive(false);
            // Restoring the main screen here keeps the invariant that one of the two views is
            // active after the call.
            mainScreen.SetActive(true);
        }
        else
        {
            // Opening branch: the panel is shown before its buttons are generated, so the
            // instantiator runs while the panel is already active.
            extraContent.SetActive(true);
            // Hiding the main screen keeps the two views mutually exclusive while the panel is up.
            mainScreen.SetActive(false);
            // Buttons are created on every opening rather than once at startup. This makes the
            // instantiator's handling of repeated calls part of what the user sees after reopening
            // the panel.
            MakePuritanCatQuestionButtons();
        }
    }

    /// <summary>
    /// Public, so it can also be invoked from elsewhere. It relies only on the question array and
    /// the button instantiator, and never reads the answer array.
    /// </summary>
    public void MakePuritanCatQuestionButtons()
    {
        // The loop is bounded by the question array alone. With the current 82 entries, i runs
        // from 0 to 81. If a question were added without a matching answer, its button would still
        // be created, but DisplayAnswer would fail for that index.
        for (int i = 0; i < _puritanCatechismQuestions.Length; i++)
        {
            // Passes the zero-based position together with the text. For example, i = 0 is sent
            // with the string starting "Question 1.", so the number shown in the text is always
            // one more than the index handed over.
            buttonInstantiator.InstantiateQuestionButtons(i, _puritanCatechismQuestions[i]);
        }
    }

    /// <summary>
    /// Shows the answer at the question's zero-based index, as sent by its question button.
    /// </summary>
    public void DisplayAnswer(int questionNum)
    {
        // Looks up the answer by the same zero-based index the button was created with and
        // replaces whatever the text showed before. For example, questionNum 4 selects the entry
        // beginning "ANSWER 5.", which matches the button whose text begins "Question 5.". A
        // negative value or one of 82 or more throws IndexOutOfRangeException before the
        // assignment, so the previous text stays as it was.
        answerText.text = _puritanCatechismAnswers[questionNum];
    }

    /// <summary>
    /// Question strings in display order, 82 entries. Each string carries its own one-based number,
    /// so the entry at index i reads "Question i+1". The field initializer runs when the component
    /// instance is created, so the array is filled before Start or any button click can reach it.
    /// Reordering or inserting here must be mirrored in the answer array.
    /// </summary>
    private string[] _puritanCatechismQuestions = new string[]
    {
    "Question 1. What is the chief end of man?",
    "Question 2. What rule has God given to direct us how we may glorify him?",
    "Question 3. What do the Scriptures principally teach?",
    "Question 4. What is God?",
    "Question 5. Are there more Gods than one?",
    "Question 6. How many persons are there in the Godhead?",
    "Question 7. What are the decrees of God?",
    "Question 8. How does God execute his decrees?",
    "Question 9. What is the work of creation?",
    "Question 10. How did God create man?",
    "Question 11. What are God's works of providence?",
    "Question 12. What special act of providence did God exercise toward man in the state wherein he was created?",
    "Question 13. Did our first parents continue in the state wherein they were created?",
    "Question 14. What is sin?",
    "Question 15. Did all mankind fall in Adam's first transgression?",
    "Question 16. Into what estate did the fall bring mankind?",
    "Question 17. Wherein consists the sinfulness of that state whereinto man fell?",
    "Question 18. What is the misery of that state whereinto man fell?",
    "Question 19. Did God leave all mankind to perish in the state of sin and misery?",
    "Question 20. Who is the Redeemer of God's elect?",
    "Question 21. How did Christ, being the Son of God, become man?",
    "Question 22. What offices does Christ execute as our Redeemer?",
    "Question 23. How does Christ execute the office of a prophet?",
    "Question 24. How does Christ execute the office of a priest?",
    "Question 25. How does Christ execute the office of a king?",
    "Question 26. Wherein did Christ's humiliation consist?",
    "Question 27. Wherein consists Christ's exaltation?",
    "Question 28. How are we made partakers of the redemption purchased by Christ?",
    "Question 29. How does the Spirit apply to us the redemption purchased by Christ?",
    "Question 30. What is effectual calling?",
    "Question 31. What benefits do they who are effectually called, partake of in this life?",
    "Question 32. What is justification?",
    "Question 33. What is adoption?",
    "Question 34. What is sanctification?",
    "Question 35. What are the benefits which in this life do either accompany or flow from justification, adoption, and sanctification?",
    "Question 36. What benefits do believers receive from Christ at their death?",
    "Question 37. What benefits do believers receive from Christ at the resurrection?",
    "Question 38. What shall be done to the wicked at their death?",
    "Question 39. What shall be done to the wicked at the day of judgment?",
    "Question 40. What did God reveal to man for the rule of his obedience?",
    "Question 41. What is the sum of the ten commandments?",
    "Question 42. Which is the first commandment?",
    "Question 43. What is required in the first commandment?",
    "Question 44. Which is the second commandment?",
    "Question 45. What is required in the second commandment?",
    "Question 46. What is forbidden in the second commandment?",
    "Question 47. Which is the third commandment?",
    "Question 48. What is required in the third commandment?",
    "Question 49. Which is the fourth commandment?",
    "Question 50. What is required in the fourth commandment?",
    "Question 51. How is the Sabbath to be sanctified?",
    "Question 52. Which is the fifth commandment?",
    "Question 53. What is required in the fifth commandment?",
    "Question 54. What is the reason annexed to the fifth commandment?",
    "Question 55. Which is the sixth commandment?",
    "Question 56. What is forbidden in the sixth commandment?",
    "Question 57. Which is the seventh commandment?",
    "Question 58. What is forbidden in the seventh commandment?",
    "Question 59. Which is the eighth commandment?",
    "Question 60. What is forbidden in the eighth commandment?",
    "Question 61. Which is the ninth commandment?",
    "Question 62. What is required in the ninth commandment?",
    "Question 63. What is the tenth commandment?",
    "Question 64. What is forbidden in the tenth commandment?",
    "Question 65. Is any man able perfectly to keep the commandments of God?",
    "Question 66. Are all transgressions of the law equally heinous?",
    "Question 67. What does every sin deserve",
    "Question 68. How may we escape his wrath and curse due to us for sin?",
    "Question 69. What is faith in Jesus Christ?",
    "Question 70. What is repentance to life?",
    "Question 71. What are the outward means whereby the Holy Spirit communicates to us the benefits of redemption?",
    "Question 72. How is the Word made effectual to salvation?",
    "Question 73. How is the Word to be read and heard that it may become effectual to salvation?",
    "Question 74. How do Baptism and the Lord's Supper become spiritually helpful?",
    "Question 75. What is Baptism?",
    "Question 76. To whom is Baptism to be administered?",
    "Question 77. Are the infants of such as are professing to be baptised?",
    "Question 78. How is baptism rightly administered?",
    "Question 79. What is the duty of such as are rightly baptized?",
    "Question 80. What is the Lord's Supper?",
    "Question 81. What is required to the worthy receiving of the Lord's Supper?",
    "Question 82. What is meant by the words, \"until he come,\" which are used by the apostle Paul in reference to the Lord's Supper?",
    };

    /// <summary>
    /// Answer strings aligned one-to-one with the question array, also 82 entries. Index i holds
    /// "ANSWER i+1", the reply to the question at the same index. DisplayAnswer indexes this array
    /// directly with no bounds check of its own, so its length must be at least that of the
    /// question array.
    /// </summary>
    private string[] _puritanCatechismAnswers = new string[]
    {
        "ANSWER 1. Man's chief end is to glorify God (1 Cor. 10:31), and to enjoy him forever (Ps. 73:25-26).",
        "ANSWER 2. The Word of God which is contained in the Scriptures of the Old and New Testaments (Eph. 2:20; 2 Tim. 3:16) is the only rule to direct us how we may glorify God and enjoy him (1 Jn. 1:3).",
        "ANSWER 3. The Scriptures principally teach what man is to believe concerning God, and what duty God requires of man (2 Tim. 1:13; Eccl. 12:13).",
        "ANSWER 4. God is Spirit (Jn. 4:24), infinite (Job 11:7), eternal (Ps. 90:2; 1 Tim. 1:17), and unchangeable (Jas. 1:17) in his being (Exod. 3:14), wisdom, power (Ps. 147:5), holiness (Rev. 4:8), justice, goodness and truth (Exod. 34:6-7).",
        "ANSWER 5. There is but one only (Deut. 6:4), the living and true God (Jer. 10:10).",
        "ANSWER 6. There are three persons in the Godhead, the Father, the Son, and the Holy Spirit, and these three are one God, the same in essence, equal in power and glory (1 Jn. 5:7; Matt. 28:19).",
        "ANSWER 7. The decrees of God are his eternal purpose according to the counsel of his own will, whereby for his own glory he has foreordained whatever comes to pass (Eph. 1:11-12).",
        "ANSWER 8. God executes his decrees in the works of creation (Rev. 4:11), and providence (Dan. 4:35).",
        "ANSWER 9. The work of creation is God's making all things (Gen. 1:1) of nothing, by the Word of his power (Heb. 11:3), in six normal consecutive days (Exod. 20:11), and all very good (Gen. 1:31).",
        "ANSWER 10. God created man, male and female, after his own image (Gen. 1:27), in knowledge, righteousness, and holiness (Col 3:10; Eph. 4:24) with dominion over the creatures (Gen. 1:28).",
        "ANSWER 11. God's works of providence are his most holy (Ps. 145:17), wise, (IsAnswer. 28:29) and powerful (Heb. 1:3), preserving and governing all his creatures, and all their actions (Ps. 103:19; Matt. 10:29).",
        "ANSWER 12. When God had created man, he entered into a covenant of life with him, upon condition of perfect obedience; (Gal. 3:12) forbidding him to eat of the tree of the knowledge of good and evil, upon pain of death. (Gen. 2:17).",
        "ANSWER 13. Our first parents being left to the freedom of their own will, fell from the state wherein they were created, by sinning against God, (Eccl. 7:29) by eating the forbidden fruit (Gen. 3:6-8).",
        "ANSWER 14. Sin is any want of conformity to, or transgression of the law of God (1 Jn. 3:4).  [Explanation] think of want (in this context) as lack,",
        "ANSWER 15. The covenant being made with Adam, not only for himself but for his posterity, all mankind descending from him by ordinary generation, sinned in him, and fell with him in his first transgression (1 Cor. 15:22; Rom. 5:12).",
        "ANSWER 16. The fall brought mankind into a state of sin and misery (Rom. 5:18).",
        "ANSWER 17. The sinfulness of that state whereinto man fell, consists in the guilt of Adam's first sin (Rom. 5:19), the want of original righteousness, (Rom. 3:10) and the corruption of his whole nature, which is commonly called original sin (Eph. 2:1; Ps. 51:5), together with all actual transgressions which proceed from it (Matt. 15:19).",
        "ANSWER 18. All mankind, by their fall, lost communion with God (Gen. 3:8, 24), are under his wrath and curse (Eph. 2:3; Gal. 3:10), and so made liable to all the miseries in this life, to death itself, and to the pains of hell for ever (Rom. 6:23; Matt. 25:41).",
        "ANSWER 19. God having, out of his good pleasure from all eternity, elected some to everlasting life (2 Thess. 2:13), did enter into a covenant of grace to deliver them out of the state of sin and misery, and to bring them into a state of salvation by a Redeemer (Rom. 5:21).",
        "ANSWER 20. The only Redeemer of God's elect is the Lord Jesus Christ (1 Tim. 2:5), who being the eternal Son of God, became man (Jn. 1:14), and so was and continues to be God and man, in two distinct natures and one person for ever (1 Tim. 3:16; Col. 2:9).",
        "ANSWER 21. Christ, the son of God, became man by taking to himself a true body (Heb. 2:14), and a reasonable soul (Matt. 26:38; Heb. 4:15), being conceived by the power of the Holy Spirit in the Virgin Mary, and born of her (Lk. 1:31, 35), yet without sin (Heb. 7:26).",
        "ANSWER 22. Christ as our Redeemer executes the offices of a prophet (Acts 3:22), of a priest (Heb. 5:6), and of a king (Ps. 2:6), both in his state of humiliation and exaltation.",
        "ANSWER 23. Christ executes the office of a prophet, in revealing to us (Jn. 1:18), by his Word (Jn. 20:31), and Spirit (Jn. 14:26), the will of God for our salvation.",
        "ANSWER 24. Christ executes the office of a priest, in his once offering up himself a sacrifice to satisfy divine justice (Heb. 9:28), and to reconcile us to God (Heb. 2:17), and in making continual intercession for us (Heb. 7:25).",
        "ANSWER 25. Christ executes the office of a king in subduing us to himself, (Ps. 110:3) in ruling and defending us (Matt. 2:6; 1 Cor. 15:25), and in restraining and conquering all his and our enemies.",
        "ANSWER 26. Christ's humiliation consisted in his being born, and that in a low condition (Lk. 2:7), made under the law (Gal. 4:4), undergoing the miseries of this life (IsAnswer. 53:3), the wrath of God (Matt. 27:46), and the cursed death of the cross; (Phil. 2:8) in being buried, and continuing under the power of death for a time (Matt. 12:40).",
        "ANSWER 27. Christ's exaltation consists in his rising again from the dead on the third day (1 Cor. 15:4), in ascending up into heaven, and sitting at the right hand of God the Father (Mk. 16:19), and in coming to judge the world at the last day (Acts 17:31).",
        "ANSWER 28. We are made partakers of the redemption purchased by Christ, by the effectual application of it to us (Jn. 1:12) by his Holy Spirit. (Tit. 3:5-6).",
        "ANSWER 29. The Spirit applies to us the redemption purchased by Christ, by working faith in us (Eph. 2:8), and by it uniting us to Christ in our effectual calling (Eph. 3:17).",
        "ANSWER 30. Effectual calling is the work of God's Spirit (2 Tim. 1:9) whereby, convincing us of our sin and misery (Acts 2:37), enlightening our minds in the knowledge of Christ (Acts 26:18), and renewing our wills (Ezek. 36:26), he does persuade and enable us to embrace Jesus Christ freely offered to us in the gospel (Jn. 6:44-45).",
        "ANSWER 31. They who are effectually called, do in this life partake of justification (Rom. 8:30), adoption (Eph. 1:5), sanctification, and the various benefits which in this life do either accompany, or flow from them (1 Cor. 1:30).",
        "ANSWER 32. Justification is an act of God's free grace, wherein he pardons all our sins (Rom. 3:24; Eph. 1:7), and accepts us as righteous in his sight (2 Cor. 5:21) only for the righteousness of Christ imputed to us (Rom. 5:19), and received by faith alone (Gal. 2:16; Phil. 3:9).",
        "ANSWER 33. Adoption is an act of God's free grace (1 Jn. 3:1), whereby we are received into the number, and have a right to all the privileges of the sons of God (Jn. 1:12; Rom. 8:17).",
        "ANSWER 34. Sanctification is the work of God's Spirit (2 Thess. 2:13), whereby we are renewed in the whole man after the image of God (Eph. 4:24), and are enabled more and more to die to sin, and live to righteousness (Rom. 6:11).",
        "ANSWER 35. The benefits which in this life do accompany or flow from justification (Rom. 5:1-2, 5), are assurance of God's love, peace of conscience, joy in the Holy Spirit (Rom. 14:17), increase of grace, perseverance in it to the end (Prov. 4:18; 1 Jn. 5:13; 1 Pet. 1:5).",
        "ANSWER 36. The souls of believers are at their death made perfect in holiness (Heb. 12:23 and do immediately pass into glory, (Phil. 1:23; 2 Cor. 5:8; Lk. 23:43), and their bodies, being still united to Christ (1 Thess. 4:14), do rest in their graves (IsAnswer. 57:2) till the resurrection (Job 19:26).",
        "ANSWER 37. At the resurrection, believers being raised up in glory (1 Cor. 15:43), shall be openly acknowledged and acquitted in the day of judgment (Matt. 10:32), and made perfectly blessed both in soul and body in the full enjoying of God (1 Jn. 3:2) to all eternity (1 Thess. 4:17).",
        "ANSWER 38. The souls of the wicked shall at their death be cast into the torments of hell (Lk. 16:22-24), and their bodies lie in their graves till the resurrection, and judgement of the great day (Ps. 49:14).",
        "ANSWER 39. At the day of judgment the bodies of the wicked being raised out of their graves, shall be sentenced, together with their souls, to unspeakable torments with the devil and his angels forever (Dan. 12:2; Jn. 5:28-29; 2 Thess. 1:9; Matt. 25:41).",
        "ANSWER 40. The rule which God first revealed to man for his obedience, is the moral law (Deut. 10:4; Matt. 19:17), which is summarised in the ten commandments.",
        "ANSWER 41. The sum of the ten commandments is to love the Lord our God with all our heart, with all our soul, with all our strength, and with all our mind; and our neighbour as ourselves (Matt. 22:37-40).",
        "ANSWER 42. The first commandment is, \"Thou shalt have no other gods before me.\"",
        "ANSWER 43. The first commandment requires us to know (1 Chron. 28:9) and acknowledge God to be the only true God, and our God (Deut. 26:17), and to worship and glorify him accordingly (Matt. 4:10).",
        "ANSWER 44. The second commandment is, \"Thou shalt not make unto thee any graven image, or any likeness of any thing that is in heaven above, or that is in the earth beneath, or that is in the water under the earth: Thou shalt not bow down thyself to them, nor serve them: for I the Lord thy God am a jealous God, visiting the iniquity of the fathers upon the children unto the third and fourth generation of them that hate me; and shewing mercy unto thousands of them that love me, and keep my commandments.\"",
        "ANSWER 45. The second commandment requires the receiving, observing (Deut. 32:46; Matt. 28:20), and keeping pure and entire all such religious worship and ordinances as God has appointed in his Word (Deut. 12:32).",
        "ANSWER 46. The second commandment forbids the worshipping of God by images, (Deut. 4:15-16) or any other way not appointed in his Word (Col. 2:18).",
        "ANSWER 47. The third commandment is, \"Thou shalt not take the name of the Lord thy God in vain; for the Lord will not hold him guiltless that takes his name in vain.\"",
        "ANSWER 48. The third commandment requires the holy and reverent use of God's names (Ps. 29:2), titles, attributes (Rev. 15:3-4), ordinances(Eccl. 5:1), Word (Ps. 138:2), and works (Job 36:24; Deut. 28:58-59).",
        "ANSWER 49. The fourth commandment is, \"Remember the Sabbath day, to keep it holy. Six days shalt thou labour, and do all thy work: but the seventh day is the Sabbath of the Lord thy God: in it thou shalt not do any work, thou, nor thy son, nor thy daughter, thy manservant, nor thy maidservant, nor they cattle, nor thy stranger that is within thy gates. For in six days the Lord made heaven and earth, the sea, and all that in them is, and rested the seventh day: wherefore the Lord blessed the Sabbath day and hallowed it.\"",
        "ANSWER 50. The fourth commandment requires the keeping holy to God such set times as he has appointed in his Word, expressly one whole day in seven, to be a holy Sabbath to himself (Lev. 19:30; Deut. 5:12).",
        "ANSWER 51. The Sabbath is to be sanctified by a holy resting all that day, even from such worldly employments and recreations as are lawful on other days (Lev. 23:3), and spending the whole time in the public and private exercises of God's worship (Ps. 92:1-2; Is. 58:13-14), except so much as is taken up in the works of necessity and mercy (Matt. 12:11-12).",
        "ANSWER 52. The fifth commandment is, \"Honour thy father and thy mother: that thy days may be long upon the land which the Lord thy God giveth thee.\"",
        "ANSWER 53. The fifth commandment requires the preserving the honour, and performing the duties belonging to every one in their various positions and relationships as superiors (Eph. 5:21-22; Eph. 6:1, 5; Rom. 13:1), inferiors (Eph. 6:9), or equals (Rom. 12:10).",
        "ANSWER 54. The reason annexed to the fifth commandment is, a promise of long life and prosperity — as far as it shall serve for God's glory, and their own good — to all such as keep this commandment (Eph. 6:2-3).",
        "ANSWER 55. The sixth commandment is, \"Thou shalt not kill.\"",
        "ANSWER 56. The sixth commandment forbids the taking away of our own life (Acts 16:28), or the life of our neighbour unjustly (Gen. 9:6), or whatever tends to it (Prov. 24:11-12).",
        "ANSWER 57. The seventh commandment is, \"Thou shalt not commit adultery.\"",
        "ANSWER 58. The seventh commandment forbids all unchaste thoughts (Matt. 5:28; Col. 4:6), words (Eph. 5:4; 2 Tim. 2:22), and actions (Eph. 5:3).",
        "ANSWER 59. The eighth commandment is, \"Thou shalt not steal.\"",
        "ANSWER 60. The eighth commandment forbids whatever does or may unjustly hinder our own (1 Tim. 5:8; Prov. 28:19; Prov. 21:6), or our neighbour's wealth, or outward estate (Eph. 4:28).",
        "ANSWER 61. The ninth commandment is, \"Thou shalt not bear false witness against thy neighbour.\"",
        "ANSWER 62. The ninth commandment requires the maintaining and promoting of truth between man and man (Zech. 8:16), and of our own (1 Pet. 3:16; Acts 25:10), and our neighbour's good name (3 Jn. 1:12), especially in witness-bearing (Prov. 14:5, 25).",
        "ANSWER 63. The tenth commandment is, \"Thou shalt not covet thy neighbour's house; thou shalt not covet thy neighbour's wife, nor his manservant, or his maidservant, nor his ox, nor his ass, nor anything that is thy neighbour's.\"",
        "ANSWER 64. The tenth commandment forbids all discontentment with our own estate (1 Cor. 10:10), envying or grieving at the good of our neighbour, (Gal. 5:26) and all inordinate emotions and affections to anything that is his (Col. 3:5).",
        "ANSWER 65. No mere man, since the fall, is able in his life perfectly to keep the commandments of God (Eccl. 7:20), but does daily break them in thought, (Gen. 8:21) word (Jas. 3:8), and deed (Jas. 3:2).",
        "ANSWER 66. Some sins in themselves, and by reason of various aggravations, are more heinous in the sight of God than others (Jn. 19:11; 1 Jn. 5:15).",
        "ANSWER 67. Every sin deserves God's wrath and curse, both in this life and that which is to come (Eph. 5:6; Ps. 11:6).",
        "ANSWER 68. To escape the wrath and curse of God due to us for sin, we must believe in the Lord Jesus Christ (Jn. 3:16), trusting alone to his blood and righteousness. This faith is attended by repentance for the past (Acts 20:21) and leads to holiness in the future.",
        "ANSWER 69. Faith in Jesus Christ is a saving grace (Heb. 10:39), whereby we receive (Jn. 1:12), and rest upon him alone for salvation (Phil. 3:9), as he is set forth in the gospel (Is. 33:22).",
        "ANSWER 70. Repentance to life is a saving grace (Acts 11:18), whereby a sinner, out of a true sense of his sins (Acts 2:37), and apprehension of the mercy of God in Christ (Joel 2:13), does with grief and hatred of his sin turn from it to God (Jer. 31:18-19), with full purpose to strive after new obedience (Ps. 119:59).",
        "ANSWER 71. The outward and ordinary means whereby the Holy Spirit communicates to us the benefits of Christ's redemption, are the Word, by which souls are begotten to spiritual life; Baptism, the Lord's Supper, Prayer, and Meditation, by all which believers are further edified in their most holy faith (Acts 2:41-42; Jas. 1:18).",
        "ANSWER 72. The Spirit of God makes the reading, but especially the preaching of the Word, an effectual means of convicting and converting sinners, (Ps. 19:7) and of building them up in holiness and comfort (1 Thess. 1:6), through faith to salvation (Rom. 1:16).",
        "ANSWER 73. That the Word may become effectual to salvation, we must attend to it with diligence (Prov. 8:34), preparation (1 Pet. 2:1-2), and prayer (Ps 119:18), receive it with faith (Heb. 4:2), and love (2 Thess. 2:10), lay it up into our hearts (Ps. 119:11), and practise it in our lives (Jas. 1:25).",
        "ANSWER 74. Baptism and the Lord's Supper become spiritually helpful, not from any virtue in them, or in him who does administer them (1 Cor. 3:7; 1 Pet. 3:21), but only by the blessing of Christ (1 Cor. 3:6), and the working of the Spirit in those who by faith receive them (1 Cor. 12:13).",
        "ANSWER 75. Baptism is an ordinance of the New Testament, instituted by Jesus Christ (Matt. 28:19), to be to the person baptised a sign of his fellowship with him, in his death, and burial, and resurrection (Rom. 6:3; Col. 2:12), of his being ingrafted into him (Gal. 3:27), of remission of sins (Mk. 1:4; Acts 22:16), and of his giving up himself to God through Jesus Christ, to live and walk in newness of life (Rom. 6:4-5).",
        "ANSWER 76. Baptism is to be administered to all those who actually profess repentance towards God (Acts 2:38; Matt. 3:6; Mk. 16:16; Acts 8:12, 36-37; Acts 10:47-48), and faith in our Lord Jesus Christ, and to none other.",
        "ANSWER 77. The infants of such as are professing believers are not to be baptised, because there is neither command nor example in the Holy Scriptures for their baptism (Exod. 23:13; Prov. 30:6).",
        "ANSWER 78. Baptism is rightly administered by immersion, or dipping the whole body of the person in water (Matt. 3:16; Jn. 3:23), in the name of the Father, and of the Son, and of the Holy Spirit, according to Christ's institution, and the practice of the apostles (Matt. 28:19-20), and not by sprinkling or pouring of water, or dipping some part of the body, after the tradition of men (Jn. 4:1-2; Acts 8:38-39).",
        "ANSWER 79. It is the duty of such as are rightly baptized, to give up themselves to some particular and orderly Church of Jesus Christ (Acts 2:47; 9:26; 1 Pet. 2:5), that they may walk in all the commandments and ordinances of the Lord blameless (Lk. 1:6).",
        "ANSWER 80. The Lord's Supper is an ordinance of the New Testament, instituted by Jesus Christ; wherein, by giving and receiving bread and wine, according to his appointment, his death is shown forth (1 Cor. 11:23-26), and the worthy receivers are, not after a corporeal and carnal manner, but by faith, made partakers of his body and blood, with all his benefits, to their spiritual nourishment, and growth in grace (1 Cor. 10:16).",
        "ANSWER 81. It is required of them who would worthily partake of the Lord's Supper, that they examine themselves of their knowledge to discern the Lord's body (1 Cor. 11:28-29), of their faith to feed upon him (2 Cor. 13:5), of their repentance (1 Cor. 11:31), love (1 Cor. 11:18-20), and new obedience, (1 Cor. 5:8) lest coming unworthily, they eat and drink judgment to themselves (1 Cor. 11:27-29).",
        "ANSWER 82. They plainly teach us that our Lord Jesus Christ will come a second time; which is the joy and hope of all believers (Acts 1:11 1 Thess. 4:16).",
    };
}
