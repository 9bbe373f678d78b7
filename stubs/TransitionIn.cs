// Stand-in for the FlipWebApps BeautifulTransitions package: its demo TransitionIn shows and hides panels.
using UnityEngine;

namespace FlipWebApps.BeautifulTransitions.Scripts
{
    static class TransitionHelper
    {
    }
}

namespace FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts
{
    public class TransitionIn : MonoBehaviour
    {
        public static TransitionIn instence;

        void Awake()
        {
            instence = this;
        }

        /// <summary>
        /// Panels switch at once in this stub, and no transition animation plays.
        /// </summary>
        public void TransitionInButton(GameObject panel)
        {
            panel.SetActive(true);
        }

        public void TransitionOutButton(GameObject panel, bool flag = false)
        {
            panel.SetActive(false);
        }
    }
}
