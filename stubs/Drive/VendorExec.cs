// Stand-in for the drive firmware's execute commands: action 25 (function 3 runs a loaded or
// resident file, function 5 takes a PTM code download) and action 0x10 (runs a DVT). What a run
// does is listed in run_0xCCCC.txt, CCCC = its command (Run Services parameter 1, or the DVT
// select code): the first line is the failure code it ends with (0 = passed), the others are the
// test steps it goes through, one "step ms" a line (step decimal, or hex with 0x; ms how long the
// step takes from the one before, 0 when not given).
using System;
using System.Collections.Generic;

namespace Drive
{
    partial class Device
    {
        ushort runCommand, runFail;
        List<long> runSteps, runEnds;
        DateTime runStart;

        /// <summary>AC 25: FC3 runs file p1 with test p2 and command p3 (parameter 1); FC5 takes p3:p4 sectors of PTM code as module p1.</summary>
        Reply ExecFile(ushort[] k)
        {
            switch (k[1])
            {
                case 3:
                    return Run(k[4]);
                case 5:
                    int id = k[2], sectors = k[4] | k[5] << 16;
                    if (sectors == 0) return Reply.Fail(BadRange);
                    return Reply.Out(sectors, d => { PutModule(id, 1, d); PutModule(id, 2, d); return Reply.Ok(0); });
            }
            return Reply.Fail(BadFunction);
        }

        /// <summary>AC 0x10: runs the DVT whose select code is in p1 (low word).</summary>
        Reply ExecDvt(ushort[] k)
        {
            return Run(k[2]);
        }

        Reply Run(ushort command)
        {
            List<long[]> run = content.Rows("run_0x" + command.ToString("X4") + ".txt");
            if (run.Count == 0) return Reply.Fail(NoFile);
            runCommand = command;
            runFail = (ushort)run[0][0];
            runSteps = new List<long>();
            runEnds = new List<long>();
            long end = 0;
            for (int i = 1; i < run.Count; i++)
            {
                runSteps.Add(run[i][0]);
                runEnds.Add(end += run[i].Length > 1 ? run[i][1] : 0);
            }
            runStart = DateTime.Now;
            return Reply.Ok(0);
        }

        /// <summary>
        /// The run in the status sector: status @54 (1 running, 0 done), StatusFlg1 bit 0 while running,
        /// command @400, test step @408, failure code @410 once done. The step is the one the time since the run began is in.
        /// </summary>
        void RunStatus(byte[] s)
        {
            if (runSteps == null) return;
            double ms = (DateTime.Now - runStart).TotalMilliseconds;
            int runPos = runEnds.FindIndex(end => ms < end);
            if (runPos < 0) runPos = runSteps.Count;
            bool running = runPos < runSteps.Count;
            s[54] = running ? (byte)1 : (byte)0;
            s[34] = running ? (byte)1 : (byte)0;
            BitConverter.GetBytes(runCommand).CopyTo(s, 400);
            if (runSteps.Count > 0) BitConverter.GetBytes((ushort)runSteps[Math.Min(runPos, runSteps.Count - 1)]).CopyTo(s, 408);
            if (!running) BitConverter.GetBytes(runFail).CopyTo(s, 410);
        }
    }
}
