/*
 * A mutable two-value struct. Two pairs are equal when both members match by their own Equals, and
 * the hash XORs the two member hashes.
 */
using System;

namespace DrawToolLib
{
    public struct Pair<T1, T2>
    {
        private T1 first;
        private T2 second;

        public T1 First
        {
            get
            {
                return this.first;
            }
            set
            {
                this.first = value;
            }
        }

        public T2 Second
        {
            get
            {
                return this.second;
            }
            set
            {
                this.second = value;
            }
        }

        public Pair(T1 first, T2 second)
        {
            this.first = first;
            this.second = second;
        }

        public override int GetHashCode()
        {
            // With XOR, (a,b) and (b,a) hash alike when both types match, and (x,x) hashes to
            // zero.
            return (this.first.GetHashCode() ^ this.second.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            // The type test rejects null and pairs with other type arguments before the casts run.
            return (
                (obj is Pair<T1, T2>) &&
                (((Pair<T1, T2>)obj).first.Equals(first)) &&
                (((Pair<T1, T2>)obj).second.Equals(second))
                );
        }
    }
}
