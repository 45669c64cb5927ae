using UnityEngine;
using UnityEngine.UI;

namespace Torvitro
{
    /// <summary>
    /// Each button carries one language's code and autonym; a click lists that language's Bibles.
    /// </summary>
    public class LanguageButtons : MonoBehaviour
    {
        public string iso;
        public string autonym;
        private BibleBrain _bibleBrain;

        private void Start()
        {
            _bibleBrain = FindObjectOfType<BibleBrain>();
            GetComponent<Button>().onClick.AddListener(GetBibles);
        }

        private void GetBibles()
        {
            _bibleBrain.GetTextBibles(iso, autonym);
        }
    }
}
