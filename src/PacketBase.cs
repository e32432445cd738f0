/*
 * One invoice item starts with its item line, gains the non-item lines that follow it from Read,
 * and Process fills Data.
 */
using System.Collections.Generic;

namespace com.bratanix {
    public abstract class PacketBase {
        public List<string> lines;
        public PacketData Data = new PacketData();

        protected PacketBase(LineDataBase result) {
            lines = new List<string> { result.line };
        }

        public abstract void Process();
    }
}
