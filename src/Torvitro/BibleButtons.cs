/*
 * A clickable Bible entry. ButtonInstantiator sets its four strings when it creates the button. On
 * click, it hands them to the scene's BibleBrain: through ReplaceBooks while verses are shown,
 * otherwise through GetBooks.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Torvitro
{
    public class BibleButtons : MonoBehaviour
    {
        public string abbr;
        public string fileset;
        public string volume;
        public string size;
        private BibleBrain _bibleBrain;

        private void Start()
        {
            _bibleBrain = FindObjectOfType<BibleBrain>();
            GetComponent<Button>().onClick.AddListener(LoadBooks);
        }

        private void LoadBooks()
        {
            if (_bibleBrain.VersesAreDisplayed())
            {
                _bibleBrain.ReplaceBooks(fileset, abbr, size, volume);
            }
            else
            {
                // Only on this branch are the choice's values copied into BibleBrain's clicked
                // fields before the books are requested.
                _bibleBrain.clickedFileset = fileset;
                _bibleBrain.clickedAbbr = abbr;
                _bibleBrain.clickedVolume = volume;
                _bibleBrain.clickedBibleSize = size;
                _bibleBrain.GetBooks(fileset, abbr, size, volume);
            }
        }
    }
}
