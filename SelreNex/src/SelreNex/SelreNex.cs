/*
 * Entry point that only constructs a SelreNexModule from the command-line arguments.
 */
using SelreNex.AutotaskAPI;
using EPPpsaCommon;
using System;

namespace SelreNex
{
    class SelreNex
    {
        static void Main(String[] args)
        {
            SelreNexModule mySelreNexMod = new SelreNexModule(args);
        }

    }
}
