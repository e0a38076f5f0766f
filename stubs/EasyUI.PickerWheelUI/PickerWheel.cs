// Stand-in for the EasyUI picker wheel (outside code): a small working replacement. Spin picks a
// piece at once by weighted chance; the wheel then counts as spinning for spinDuration seconds of
// game time, and when that ends it runs the spin-end listeners once with the piece.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace EasyUI.PickerWheelUI
{
    /// <summary>
    /// A prize wheel.
    /// </summary>
    public class PickerWheel : MonoBehaviour
    {
        public WheelPiece[] wheelPieces = new WheelPiece[0];

        /// <summary>
        /// Seconds of game time a spin lasts.
        /// </summary>
        public float spinDuration = 4f;

        private readonly List<UnityAction<WheelPiece>> spinEndListeners = new List<UnityAction<WheelPiece>>();

        private bool spinning;

        private float spinTimeLeft;

        private WheelPiece pickedPiece;

        public bool Spinning
        {
            get { return spinning; }
        }

        private void Awake()
        {
            NumberPieces();
        }

        /// <summary>
        /// Adds a listener for the end of the current or next spin; it runs once.
        /// </summary>
        public void OnSpinEnd(UnityAction<WheelPiece> action)
        {
            spinEndListeners.Add(action);
        }

        /// <summary>
        /// Starts a spin, unless one is running or the wheel has no pieces.
        /// </summary>
        public void Spin()
        {
            if (spinning || wheelPieces == null || wheelPieces.Length == 0)
            {
                return;
            }
            NumberPieces();
            pickedPiece = PickPiece();
            spinTimeLeft = spinDuration;
            spinning = true;
        }

        private void Update()
        {
            if (!spinning)
            {
                return;
            }
            spinTimeLeft -= Time.deltaTime;
            if (spinTimeLeft > 0f)
            {
                return;
            }
            spinning = false;
            WheelPiece piece = pickedPiece;
            pickedPiece = null;
            // Cleared before running, so a listener added by a listener waits for the next spin.
            List<UnityAction<WheelPiece>> listeners = new List<UnityAction<WheelPiece>>(spinEndListeners);
            spinEndListeners.Clear();
            foreach (UnityAction<WheelPiece> listener in listeners)
            {
                listener?.Invoke(piece);
            }
        }

        private void NumberPieces()
        {
            if (wheelPieces == null)
            {
                return;
            }
            for (int i = 0; i < wheelPieces.Length; i++)
            {
                if (wheelPieces[i] != null)
                {
                    wheelPieces[i].Index = i;
                }
            }
        }

        /// <summary>
        /// A piece chosen with probability Chance / total of Chances (pieces with no positive
        /// Chance never win); any piece alike when no Chance is positive.
        /// </summary>
        private WheelPiece PickPiece()
        {
            float total = 0f;
            foreach (WheelPiece piece in wheelPieces)
            {
                if (piece != null && piece.Chance > 0f)
                {
                    total += piece.Chance;
                }
            }
            if (total <= 0f)
            {
                return wheelPieces[Random.Range(0, wheelPieces.Length)];
            }
            float roll = Random.Range(0f, total);
            WheelPiece last = null;
            foreach (WheelPiece piece in wheelPieces)
            {
                if (piece == null || piece.Chance <= 0f)
                {
                    continue;
                }
                last = piece;
                roll -= piece.Chance;
                if (roll < 0f)
                {
                    return piece;
                }
            }
            // The roll can equal the total, since the float range includes its upper end.
            return last;
        }
    }
}
