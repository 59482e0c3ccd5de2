using System;
using UnityEngine;

namespace Match3
{
    /// <summary>
    /// Keeps a running score by watching the board's <see cref="Board.MatchCleared"/>
    /// event. The score is in-memory only: it is not saved to disk.
    /// Other components observe <see cref="Changed"/> to update their display.
    /// </summary>
    public class ScoreKeeper : MonoBehaviour
    {
        [SerializeField] private Board board;

        [Header("Points per Run")]
        [SerializeField, Min(0)] private int pointsForThree = 1000;
        [SerializeField, Min(0)] private int pointsForFour = 2000;
        [SerializeField, Min(0)] private int pointsForFiveOrMore = 5000;

        public event Action<int> Changed;

        public int Total { get; private set; }

        private void OnEnable()
        {
            if (board == null)
            {
                Debug.LogError("ScoreKeeper: no Board assigned.", this);
                return;
            }

            board.MatchCleared += OnMatchCleared;
        }

        private void OnDisable()
        {
            if (board != null)
            {
                // Pairs with OnEnable so a disabled keeper stops scoring and the board holds no
                // handler to it.
                board.MatchCleared -= OnMatchCleared;
            }
        }

        public void ResetScore()
        {
            SetTotal(0);
        }

        private void OnMatchCleared(int runLength)
        {
            SetTotal(Total + PointsForRun(runLength));
        }

        private int PointsForRun(int runLength)
        {
            if (runLength >= 5)
            {
                return pointsForFiveOrMore;
            }

            if (runLength == 4)
            {
                return pointsForFour;
            }

            // Any run shorter than four, including zero or negative lengths, earns the three-run
            // amount.
            return pointsForThree;
        }

        private void SetTotal(int total)
        {
            Total = total;
            // Listeners are notified on every call, even when the total is unchanged, as when
            // resetting a score already at zero.
            Changed?.Invoke(Total);
        }
    }
}
